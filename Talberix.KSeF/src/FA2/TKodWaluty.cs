using Talberix.KSeF;

namespace Talberix.KSeF.FA2
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TKodWaluty {
        
        /// <remarks/>
        [HelpInfo("DIRHAM ZEA")]
        AED,
        
        /// <remarks/>
        [HelpInfo("AFGANI")]
        AFN,
        
        /// <remarks/>
        [HelpInfo("LEK")]
        ALL,
        
        /// <remarks/>
        [HelpInfo("DRAM")]
        AMD,
        
        /// <remarks/>
        [HelpInfo("GULDEN ANTYLI HOLENDERSKICH")]
        ANG,
        
        /// <remarks/>
        [HelpInfo("KWANZA")]
        AOA,
        
        /// <remarks/>
        [HelpInfo("PESO ARGENTYŃSKIE")]
        ARS,
        
        /// <remarks/>
        [HelpInfo("DOLAR AUSTRALIJSKI")]
        AUD,
        
        /// <remarks/>
        [HelpInfo("GULDEN ARUBAŃSKI")]
        AWG,
        
        /// <remarks/>
        [HelpInfo("MANAT AZERBEJDŻAŃSKI")]
        AZN,
        
        /// <remarks/>
        [HelpInfo("MARKA ZAMIENNA")]
        BAM,
        
        /// <remarks/>
        [HelpInfo("DOLAR BARBADOSKI")]
        BBD,
        
        /// <remarks/>
        [HelpInfo("TAKA")]
        BDT,
        
        /// <remarks/>
        [HelpInfo("LEW")]
        BGN,
        
        /// <remarks/>
        [HelpInfo("DINAR BAHRAJSKI")]
        BHD,
        
        /// <remarks/>
        [HelpInfo("FRANK BURUNDYJSKI")]
        BIF,
        
        /// <remarks/>
        [HelpInfo("DOLAR BERMUDZKI")]
        BMD,
        
        /// <remarks/>
        [HelpInfo("DOLAR BRUNEJSKI")]
        BND,
        
        /// <remarks/>
        [HelpInfo("BOLIWIANO")]
        BOB,
        
        /// <remarks/>
        [HelpInfo("BOLIWIANO MVDOL")]
        BOV,
        
        /// <remarks/>
        [HelpInfo("REAL")]
        BRL,
        
        /// <remarks/>
        [HelpInfo("DOLAR BAHAMSKI")]
        BSD,
        
        /// <remarks/>
        [HelpInfo("NGULTRUM")]
        BTN,
        
        /// <remarks/>
        [HelpInfo("PULA")]
        BWP,
        
        /// <remarks/>
        [HelpInfo("RUBEL BIAŁORUSKI")]
        BYN,
        
        /// <remarks/>
        [HelpInfo("DOLAR BELIZEŃSKI")]
        BZD,
        
        /// <remarks/>
        [HelpInfo("DOLAR KANADYJSKI")]
        CAD,
        
        /// <remarks/>
        [HelpInfo("FRANK KONGIJSKI")]
        CDF,
        
        /// <remarks/>
        [HelpInfo("FRANK SZWAJCARSKI VIR EURO")]
        CHE,
        
        /// <remarks/>
        [HelpInfo("FRANK SZWAJCARSKI")]
        CHF,
        
        /// <remarks/>
        [HelpInfo("FRANK SZWAJCARSKI VIR FRANK")]
        CHW,
        
        /// <remarks/>
        [HelpInfo("JEDNOSTKA ROZLICZENIOWA CHILIJSKA")]
        CLF,
        
        /// <remarks/>
        [HelpInfo("PESO CHILIJSKIE")]
        CLP,
        
        /// <remarks/>
        [HelpInfo("YUAN RENMINBI")]
        CNY,
        
        /// <remarks/>
        [HelpInfo("PESO KOLUMBIJSKIE")]
        COP,
        
        /// <remarks/>
        [HelpInfo("UNIDAD DE VALOR REAL KOLUMBILSKIE")]
        COU,
        
        /// <remarks/>
        [HelpInfo("COLON KOSTARYKAŃSKI")]
        CRC,
        
        /// <remarks/>
        [HelpInfo("PESO WYMIENIALNE")]
        CUC,
        
        /// <remarks/>
        [HelpInfo("PESO KUBAŃSKIE")]
        CUP,
        
        /// <remarks/>
        [HelpInfo("ESCUDO REPUBLIKI ZIELONEGO PRZYLĄDKA")]
        CVE,
        
        /// <remarks/>
        [HelpInfo("KORONA CZESKA")]
        CZK,
        
        /// <remarks/>
        [HelpInfo("FRANK DŻIBUTI")]
        DJF,
        
        /// <remarks/>
        [HelpInfo("KORONA DUŃSKA")]
        DKK,
        
        /// <remarks/>
        [HelpInfo("PESO DOMINIKAŃSKIE")]
        DOP,
        
        /// <remarks/>
        [HelpInfo("DINAR ALGIERSKI")]
        DZD,
        
        /// <remarks/>
        [HelpInfo("FUNT EGIPSKI")]
        EGP,
        
        /// <remarks/>
        [HelpInfo("NAKFA")]
        ERN,
        
        /// <remarks/>
        [HelpInfo("BIRR")]
        ETB,
        
        /// <remarks/>
        [HelpInfo("EURO")]
        EUR,
        
        /// <remarks/>
        [HelpInfo("DOLAR FIDŻI")]
        FJD,
        
        /// <remarks/>
        [HelpInfo("FUNT FALKLANDZKI")]
        FKP,
        
        /// <remarks/>
        [HelpInfo("FUNT SZTERLING")]
        GBP,
        
        /// <remarks/>
        [HelpInfo("LARI")]
        GEL,
        
        /// <remarks/>
        [HelpInfo("FUNT GUERNSEY")]
        GGP,
        
        /// <remarks/>
        [HelpInfo("GHANA CEDI")]
        GHS,
        
        /// <remarks/>
        [HelpInfo("FUNT GIBRALTARSKI")]
        GIP,
        
        /// <remarks/>
        [HelpInfo("DALASI")]
        GMD,
        
        /// <remarks/>
        [HelpInfo("FRANK GWINEJSKI")]
        GNF,
        
        /// <remarks/>
        [HelpInfo("QUETZAL")]
        GTQ,
        
        /// <remarks/>
        [HelpInfo("DOLAR GUJAŃSKI")]
        GYD,
        
        /// <remarks/>
        [HelpInfo("DOLAR HONGKONGU")]
        HKD,
        
        /// <remarks/>
        [HelpInfo("LEMPIRA")]
        HNL,
        
        /// <remarks/>
        [HelpInfo("KUNA")]
        HRK,
        
        /// <remarks/>
        [HelpInfo("GOURDE")]
        HTG,
        
        /// <remarks/>
        [HelpInfo("FORINT")]
        HUF,
        
        /// <remarks/>
        [HelpInfo("RUPIA INDONEZYJSKA")]
        IDR,
        
        /// <remarks/>
        [HelpInfo("SZEKEL")]
        ILS,
        
        /// <remarks/>
        [HelpInfo("FUNT MANX")]
        IMP,
        
        /// <remarks/>
        [HelpInfo("RUPIA INDYJSKA")]
        INR,
        
        /// <remarks/>
        [HelpInfo("DINAR IRACKI")]
        IQD,
        
        /// <remarks/>
        [HelpInfo("RIAL IRAŃSKI")]
        IRR,
        
        /// <remarks/>
        [HelpInfo("KORONA ISLANDZKA")]
        ISK,
        
        /// <remarks/>
        [HelpInfo("FUNT JERSEY")]
        JEP,
        
        /// <remarks/>
        [HelpInfo("DOLAR JAMAJSKI")]
        JMD,
        
        /// <remarks/>
        [HelpInfo("DINAR JORDAŃSKI")]
        JOD,
        
        /// <remarks/>
        [HelpInfo("JEN")]
        JPY,
        
        /// <remarks/>
        [HelpInfo("SZYLING KENIJSKI")]
        KES,
        
        /// <remarks/>
        [HelpInfo("SOM")]
        KGS,
        
        /// <remarks/>
        [HelpInfo("RIEL")]
        KHR,
        
        /// <remarks/>
        [HelpInfo("FRANK KOMORÓW")]
        KMF,
        
        /// <remarks/>
        [HelpInfo("WON PÓŁNOCNO\u00ADKOREAŃSKI")]
        KPW,
        
        /// <remarks/>
        [HelpInfo("WON POŁUDNIOWO\u00ADKOREAŃSKI")]
        KRW,
        
        /// <remarks/>
        [HelpInfo("DINAR KUWEJCKI")]
        KWD,
        
        /// <remarks/>
        [HelpInfo("DOLAR KAJMAŃSKI")]
        KYD,
        
        /// <remarks/>
        [HelpInfo("TENGE")]
        KZT,
        
        /// <remarks/>
        [HelpInfo("KIP")]
        LAK,
        
        /// <remarks/>
        [HelpInfo("FUNT LIBAŃSKI")]
        LBP,
        
        /// <remarks/>
        [HelpInfo("RUPIA LANKIJSKA")]
        LKR,
        
        /// <remarks/>
        [HelpInfo("DOLAR LIBERYJSKI")]
        LRD,
        
        /// <remarks/>
        [HelpInfo("LOTI")]
        LSL,
        
        /// <remarks/>
        [HelpInfo("DINAR LIBIJSKI")]
        LYD,
        
        /// <remarks/>
        [HelpInfo("DIRHAM MAROKAŃSKI")]
        MAD,
        
        /// <remarks/>
        [HelpInfo("LEJ MOŁDAWII")]
        MDL,
        
        /// <remarks/>
        [HelpInfo("ARIARY")]
        MGA,
        
        /// <remarks/>
        [HelpInfo("DENAR")]
        MKD,
        
        /// <remarks/>
        [HelpInfo("KYAT")]
        MMK,
        
        /// <remarks/>
        [HelpInfo("TUGRIK")]
        MNT,
        
        /// <remarks/>
        [HelpInfo("PATACA")]
        MOP,
        
        /// <remarks/>
        [HelpInfo("OUGUIYA")]
        MRU,
        
        /// <remarks/>
        [HelpInfo("RUPIA MAURITIUSU")]
        MUR,
        
        /// <remarks/>
        [HelpInfo("RUPIA MALEDIWSKA")]
        MVR,
        
        /// <remarks/>
        [HelpInfo("KWACHA MALAWIJSKA")]
        MWK,
        
        /// <remarks/>
        [HelpInfo("PESO MEKSYKAŃSKIE")]
        MXN,
        
        /// <remarks/>
        [HelpInfo("UNIDAD DE INVERSION (UDI) MEKSYKAŃSKIE")]
        MXV,
        
        /// <remarks/>
        [HelpInfo("RINGGIT")]
        MYR,
        
        /// <remarks/>
        [HelpInfo("METICAL")]
        MZN,
        
        /// <remarks/>
        [HelpInfo("DOLAR NAMIBIJSKI")]
        NAD,
        
        /// <remarks/>
        [HelpInfo("NAIRA")]
        NGN,
        
        /// <remarks/>
        [HelpInfo("CORDOBA ORO")]
        NIO,
        
        /// <remarks/>
        [HelpInfo("KORONA NORWESKA")]
        NOK,
        
        /// <remarks/>
        [HelpInfo("RUPIA NEPALSKA")]
        NPR,
        
        /// <remarks/>
        [HelpInfo("DOLAR NOWOZELANDZKI")]
        NZD,
        
        /// <remarks/>
        [HelpInfo("RIAL OMAŃSKI")]
        OMR,
        
        /// <remarks/>
        [HelpInfo("BALBOA")]
        PAB,
        
        /// <remarks/>
        [HelpInfo("SOL")]
        PEN,
        
        /// <remarks/>
        [HelpInfo("KINA")]
        PGK,
        
        /// <remarks/>
        [HelpInfo("PESO FILIPIŃSKIE")]
        PHP,
        
        /// <remarks/>
        [HelpInfo("RUPIA PAKISTAŃSKA")]
        PKR,
        
        /// <remarks/>
        [HelpInfo("ZŁOTY")]
        PLN,
        
        /// <remarks/>
        [HelpInfo("GUARANI")]
        PYG,
        
        /// <remarks/>
        [HelpInfo("RIAL KATARSKI")]
        QAR,
        
        /// <remarks/>
        [HelpInfo("LEJ RUMUŃSKI")]
        RON,
        
        /// <remarks/>
        [HelpInfo("DINAR SERBSKI")]
        RSD,
        
        /// <remarks/>
        [HelpInfo("RUBEL ROSYJSKI")]
        RUB,
        
        /// <remarks/>
        [HelpInfo("FRANK RWANDYJSKI")]
        RWF,
        
        /// <remarks/>
        [HelpInfo("RIAL SAUDYJSKI")]
        SAR,
        
        /// <remarks/>
        [HelpInfo("DOLAR WYSP SALOMONA")]
        SBD,
        
        /// <remarks/>
        [HelpInfo("RUPIA SESZELSKA")]
        SCR,
        
        /// <remarks/>
        [HelpInfo("FUNT SUDAŃSKI")]
        SDG,
        
        /// <remarks/>
        [HelpInfo("KORONA SZWEDZKA")]
        SEK,
        
        /// <remarks/>
        [HelpInfo("DOLAR SINGAPURSKI")]
        SGD,
        
        /// <remarks/>
        [HelpInfo("FUNT ŚWIĘTEJ HELENY (ŚWIĘTA HELENA I\u00A0WYSPA WNIEBOWSTĄPIENIA)")]
        SHP,
        
        /// <remarks/>
        [HelpInfo("LEONE")]
        SLL,
        
        /// <remarks/>
        [HelpInfo("SZYLING SOMALIJSKI")]
        SOS,
        
        /// <remarks/>
        [HelpInfo("DOLAR SURINAMSKI")]
        SRD,
        
        /// <remarks/>
        [HelpInfo("FUNT POŁUDNIOWOSUDAŃSKI")]
        SSP,
        
        /// <remarks/>
        [HelpInfo("DOBRA")]
        STN,
        
        /// <remarks/>
        [HelpInfo("COLON SALWADORSKI (SV1)")]
        SVC,
        
        /// <remarks/>
        [HelpInfo("FUNT SYRYJSKI")]
        SYP,
        
        /// <remarks/>
        [HelpInfo("LILANGENI")]
        SZL,
        
        /// <remarks/>
        [HelpInfo("BAT")]
        THB,
        
        /// <remarks/>
        [HelpInfo("SOMONI")]
        TJS,
        
        /// <remarks/>
        [HelpInfo("MANAT TURKMEŃSKI")]
        TMT,
        
        /// <remarks/>
        [HelpInfo("DINAR TUNEZYJSKI")]
        TND,
        
        /// <remarks/>
        [HelpInfo("PAANGA")]
        TOP,
        
        /// <remarks/>
        [HelpInfo("LIRA TURECKA")]
        TRY,
        
        /// <remarks/>
        [HelpInfo("DOLAR TRYNIDADU I\u00A0TOBAGO")]
        TTD,
        
        /// <remarks/>
        [HelpInfo("NOWY DOLAR TAJWAŃSKI")]
        TWD,
        
        /// <remarks/>
        [HelpInfo("SZYLING TANZAŃSKI")]
        TZS,
        
        /// <remarks/>
        [HelpInfo("HRYWNA")]
        UAH,
        
        /// <remarks/>
        [HelpInfo("SZYLING UGANDYJSKI")]
        UGX,
        
        /// <remarks/>
        [HelpInfo("DOLAR AMERYKAŃSKI")]
        USD,
        
        /// <remarks/>
        [HelpInfo("DOLAR AMERYKAŃSKI (NEXT DAY)")]
        USN,
        
        /// <remarks/>
        [HelpInfo("PESO EN UNIDADES INDEXADAS URUGWAJSKIE")]
        UYI,
        
        /// <remarks/>
        [HelpInfo("PESO URUGWAJSKIE")]
        UYU,
        
        /// <remarks/>
        [HelpInfo("PESO EN UNIDADES INDEXADAS URUGWAJSKIE")]
        UYW,
        
        /// <remarks/>
        [HelpInfo("SUM")]
        UZS,
        
        /// <remarks/>
        [HelpInfo("BOLIWAR SOBERANO\u00A0")]
        VES,
        
        /// <remarks/>
        [HelpInfo("DONG")]
        VND,
        
        /// <remarks/>
        [HelpInfo("VATU")]
        VUV,
        
        /// <remarks/>
        [HelpInfo("TALA")]
        WST,
        
        /// <remarks/>
        [HelpInfo("FRANK CFA (BEAC)")]
        XAF,
        
        /// <remarks/>
        [HelpInfo("SREBRO")]
        XAG,
        
        /// <remarks/>
        [HelpInfo("ZŁOTO")]
        XAU,
        
        /// <remarks/>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN COMPOSITE UNIT (EURCO)")]
        XBA,
        
        /// <remarks/>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN MONETARY UNIT (E.M.U.-6)")]
        XBB,
        
        /// <remarks/>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 9 (E.U.A.-9)")]
        XBC,
        
        /// <remarks/>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 17 (E.U.A.-17)")]
        XBD,
        
        /// <remarks/>
        [HelpInfo("DOLAR WSCHODNIO\u00ADKARAIBSKI")]
        XCD,
        
        /// <remarks/>
        [HelpInfo("SDR MIĘDZYNARODOWY FUNDUSZ WALUTOWY")]
        XDR,
        
        /// <remarks/>
        [HelpInfo("FRANK CFA (BCEAO)")]
        XOF,
        
        /// <remarks/>
        [HelpInfo("PALLAD")]
        XPD,
        
        /// <remarks/>
        [HelpInfo("FRANK CFP")]
        XPF,
        
        /// <remarks/>
        [HelpInfo("PLATYNA")]
        XPT,
        
        /// <remarks/>
        [HelpInfo("SUCRE SISTEMA UNITARIO DE COMPENSACION REGIONAL DE PAGOS SUCRE")]
        XSU,
        
        /// <remarks/>
        [HelpInfo("ADB UNIT OF ACCOUNT MEMBER COUNTRIES OF THE AFRICAN DEVELOPMENT BANK GROUP")]
        XUA,
        
        /// <remarks/>
        [HelpInfo("BRAK WALUTY")]
        XXX,
        
        /// <remarks/>
        [HelpInfo("RIAL JEMEŃSKI")]
        YER,
        
        /// <remarks/>
        [HelpInfo("RAND")]
        ZAR,
        
        /// <remarks/>
        [HelpInfo("KWACHA ZAMBIJSKA")]
        ZMW,
        
        /// <remarks/>
        [HelpInfo("DOLAR ZIMBABWE")]
        ZWL,
    }
}
