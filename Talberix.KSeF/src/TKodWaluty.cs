using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable()]
    [XmlType(Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TKodWaluty
    {
        
        /// <summary>
        /// DIRHAM ZEA
        /// </summary>
        [HelpInfo("DIRHAM ZEA")]
        AED,

        /// <summary>
        /// AFGANI
        /// </summary>
        [HelpInfo("AFGANI")]
        AFN,

        /// <summary>
        /// LEK
        /// </summary>
        [HelpInfo("LEK")]
        ALL,

        /// <summary>
        /// DRAM
        /// </summary>
        [HelpInfo("DRAM")]
        AMD,

        /// <summary>
        /// GULDEN ANTYLI HOLENDERSKICH
        /// </summary>
        [HelpInfo("GULDEN ANTYLI HOLENDERSKICH")]
        ANG,

        /// <summary>
        /// KWANZA
        /// </summary>
        [HelpInfo("KWANZA")]
        AOA,

        /// <summary>
        /// PESO ARGENTYŃSKIE
        /// </summary>
        [HelpInfo("PESO ARGENTYŃSKIE")]
        ARS,

        /// <summary>
        /// DOLAR AUSTRALIJSKI
        /// </summary>
        [HelpInfo("DOLAR AUSTRALIJSKI")]
        AUD,

        /// <summary>
        /// GULDEN ARUBAŃSKI
        /// </summary>
        [HelpInfo("GULDEN ARUBAŃSKI")]
        AWG,

        /// <summary>
        /// MANAT AZERBEJDŻAŃSKI
        /// </summary>
        [HelpInfo("MANAT AZERBEJDŻAŃSKI")]
        AZN,

        /// <summary>
        /// MARKA ZAMIENNA
        /// </summary>
        [HelpInfo("MARKA ZAMIENNA")]
        BAM,

        /// <summary>
        /// DOLAR BARBADOSKI
        /// </summary>
        [HelpInfo("DOLAR BARBADOSKI")]
        BBD,

        /// <summary>
        /// TAKA
        /// </summary>
        [HelpInfo("TAKA")]
        BDT,

        /// <summary>
        /// LEW
        /// </summary>
        [HelpInfo("LEW")]
        BGN,

        /// <summary>
        /// DINAR BAHRAJSKI
        /// </summary>
        [HelpInfo("DINAR BAHRAJSKI")]
        BHD,

        /// <summary>
        /// FRANK BURUNDYJSKI
        /// </summary>
        [HelpInfo("FRANK BURUNDYJSKI")]
        BIF,

        /// <summary>
        /// DOLAR BERMUDZKI
        /// </summary>
        [HelpInfo("DOLAR BERMUDZKI")]
        BMD,

        /// <summary>
        /// DOLAR BRUNEJSKI
        /// </summary>
        [HelpInfo("DOLAR BRUNEJSKI")]
        BND,

        /// <summary>
        /// BOLIWIANO
        /// </summary>
        [HelpInfo("BOLIWIANO")]
        BOB,

        /// <summary>
        /// BOLIWIANO MVDOL
        /// </summary>
        [HelpInfo("BOLIWIANO MVDOL")]
        BOV,

        /// <summary>
        /// REAL
        /// </summary>
        [HelpInfo("REAL")]
        BRL,

        /// <summary>
        /// DOLAR BAHAMSKI
        /// </summary>
        [HelpInfo("DOLAR BAHAMSKI")]
        BSD,

        /// <summary>
        /// NGULTRUM
        /// </summary>
        [HelpInfo("NGULTRUM")]
        BTN,

        /// <summary>
        /// PULA
        /// </summary>
        [HelpInfo("PULA")]
        BWP,

        /// <summary>
        /// RUBEL BIAŁORUSKI
        /// </summary>
        [HelpInfo("RUBEL BIAŁORUSKI")]
        BYN,

        /// <summary>
        /// DOLAR BELIZEŃSKI
        /// </summary>
        [HelpInfo("DOLAR BELIZEŃSKI")]
        BZD,

        /// <summary>
        /// DOLAR KANADYJSKI
        /// </summary>
        [HelpInfo("DOLAR KANADYJSKI")]
        CAD,

        /// <summary>
        /// FRANK KONGIJSKI
        /// </summary>
        [HelpInfo("FRANK KONGIJSKI")]
        CDF,

        /// <summary>
        /// FRANK SZWAJCARSKI VIR EURO
        /// </summary>
        [HelpInfo("FRANK SZWAJCARSKI VIR EURO")]
        CHE,

        /// <summary>
        /// FRANK SZWAJCARSKI
        /// </summary>
        [HelpInfo("FRANK SZWAJCARSKI")]
        CHF,

        /// <summary>
        /// FRANK SZWAJCARSKI VIR FRANK
        /// </summary>
        [HelpInfo("FRANK SZWAJCARSKI VIR FRANK")]
        CHW,

        /// <summary>
        /// JEDNOSTKA ROZLICZENIOWA CHILIJSKA
        /// </summary>
        [HelpInfo("JEDNOSTKA ROZLICZENIOWA CHILIJSKA")]
        CLF,

        /// <summary>
        /// PESO CHILIJSKIE
        /// </summary>
        [HelpInfo("PESO CHILIJSKIE")]
        CLP,

        /// <summary>
        /// YUAN RENMINBI
        /// </summary>
        [HelpInfo("YUAN RENMINBI")]
        CNY,

        /// <summary>
        /// PESO KOLUMBIJSKIE
        /// </summary>
        [HelpInfo("PESO KOLUMBIJSKIE")]
        COP,

        /// <summary>
        /// UNIDAD DE VALOR REAL KOLUMBILSKIE
        /// </summary>
        [HelpInfo("UNIDAD DE VALOR REAL KOLUMBILSKIE")]
        COU,

        /// <summary>
        /// COLON KOSTARYKAŃSKI
        /// </summary>
        [HelpInfo("COLON KOSTARYKAŃSKI")]
        CRC,

        /// <summary>
        /// PESO WYMIENIALNE
        /// </summary>
        [HelpInfo("PESO WYMIENIALNE")]
        CUC,

        /// <summary>
        /// PESO KUBAŃSKIE
        /// </summary>
        [HelpInfo("PESO KUBAŃSKIE")]
        CUP,

        /// <summary>
        /// ESCUDO REPUBLIKI ZIELONEGO PRZYLĄDKA
        /// </summary>
        [HelpInfo("ESCUDO REPUBLIKI ZIELONEGO PRZYLĄDKA")]
        CVE,

        /// <summary>
        /// KORONA CZESKA
        /// </summary>
        [HelpInfo("KORONA CZESKA")]
        CZK,

        /// <summary>
        /// FRANK DŻIBUTI
        /// </summary>
        [HelpInfo("FRANK DŻIBUTI")]
        DJF,

        /// <summary>
        /// KORONA DUŃSKA
        /// </summary>
        [HelpInfo("KORONA DUŃSKA")]
        DKK,

        /// <summary>
        /// PESO DOMINIKAŃSKIE
        /// </summary>
        [HelpInfo("PESO DOMINIKAŃSKIE")]
        DOP,

        /// <summary>
        /// DINAR ALGIERSKI
        /// </summary>
        [HelpInfo("DINAR ALGIERSKI")]
        DZD,

        /// <summary>
        /// FUNT EGIPSKI
        /// </summary>
        [HelpInfo("FUNT EGIPSKI")]
        EGP,

        /// <summary>
        /// NAKFA
        /// </summary>
        [HelpInfo("NAKFA")]
        ERN,

        /// <summary>
        /// BIRR
        /// </summary>
        [HelpInfo("BIRR")]
        ETB,

        /// <summary>
        /// EURO
        /// </summary>
        [HelpInfo("EURO")]
        EUR,

        /// <summary>
        /// DOLAR FIDŻI
        /// </summary>
        [HelpInfo("DOLAR FIDŻI")]
        FJD,

        /// <summary>
        /// FUNT FALKLANDZKI
        /// </summary>
        [HelpInfo("FUNT FALKLANDZKI")]
        FKP,

        /// <summary>
        /// FUNT SZTERLING
        /// </summary>
        [HelpInfo("FUNT SZTERLING")]
        GBP,

        /// <summary>
        /// LARI
        /// </summary>
        [HelpInfo("LARI")]
        GEL,

        /// <summary>
        /// FUNT GUERNSEY
        /// </summary>
        [HelpInfo("FUNT GUERNSEY")]
        GGP,

        /// <summary>
        /// GHANA CEDI
        /// </summary>
        [HelpInfo("GHANA CEDI")]
        GHS,

        /// <summary>
        /// FUNT GIBRALTARSKI
        /// </summary>
        [HelpInfo("FUNT GIBRALTARSKI")]
        GIP,

        /// <summary>
        /// DALASI
        /// </summary>
        [HelpInfo("DALASI")]
        GMD,

        /// <summary>
        /// FRANK GWINEJSKI
        /// </summary>
        [HelpInfo("FRANK GWINEJSKI")]
        GNF,

        /// <summary>
        /// QUETZAL
        /// </summary>
        [HelpInfo("QUETZAL")]
        GTQ,

        /// <summary>
        /// DOLAR GUJAŃSKI
        /// </summary>
        [HelpInfo("DOLAR GUJAŃSKI")]
        GYD,

        /// <summary>
        /// DOLAR HONGKONGU
        /// </summary>
        [HelpInfo("DOLAR HONGKONGU")]
        HKD,

        /// <summary>
        /// LEMPIRA
        /// </summary>
        [HelpInfo("LEMPIRA")]
        HNL,

        /// <summary>
        /// KUNA
        /// </summary>
        [HelpInfo("KUNA")]
        HRK,

        /// <summary>
        /// GOURDE
        /// </summary>
        [HelpInfo("GOURDE")]
        HTG,

        /// <summary>
        /// FORINT
        /// </summary>
        [HelpInfo("FORINT")]
        HUF,

        /// <summary>
        /// RUPIA INDONEZYJSKA
        /// </summary>
        [HelpInfo("RUPIA INDONEZYJSKA")]
        IDR,

        /// <summary>
        /// SZEKEL
        /// </summary>
        [HelpInfo("SZEKEL")]
        ILS,

        /// <summary>
        /// FUNT MANX
        /// </summary>
        [HelpInfo("FUNT MANX")]
        IMP,

        /// <summary>
        /// RUPIA INDYJSKA
        /// </summary>
        [HelpInfo("RUPIA INDYJSKA")]
        INR,

        /// <summary>
        /// DINAR IRACKI
        /// </summary>
        [HelpInfo("DINAR IRACKI")]
        IQD,

        /// <summary>
        /// RIAL IRAŃSKI
        /// </summary>
        [HelpInfo("RIAL IRAŃSKI")]
        IRR,

        /// <summary>
        /// KORONA ISLANDZKA
        /// </summary>
        [HelpInfo("KORONA ISLANDZKA")]
        ISK,

        /// <summary>
        /// FUNT JERSEY
        /// </summary>
        [HelpInfo("FUNT JERSEY")]
        JEP,

        /// <summary>
        /// DOLAR JAMAJSKI
        /// </summary>
        [HelpInfo("DOLAR JAMAJSKI")]
        JMD,

        /// <summary>
        /// DINAR JORDAŃSKI
        /// </summary>
        [HelpInfo("DINAR JORDAŃSKI")]
        JOD,

        /// <summary>
        /// JEN
        /// </summary>
        [HelpInfo("JEN")]
        JPY,

        /// <summary>
        /// SZYLING KENIJSKI
        /// </summary>
        [HelpInfo("SZYLING KENIJSKI")]
        KES,

        /// <summary>
        /// SOM
        /// </summary>
        [HelpInfo("SOM")]
        KGS,

        /// <summary>
        /// RIEL
        /// </summary>
        [HelpInfo("RIEL")]
        KHR,

        /// <summary>
        /// FRANK KOMORÓW
        /// </summary>
        [HelpInfo("FRANK KOMORÓW")]
        KMF,

        /// <summary>
        /// WON PÓŁNOCNO­KOREAŃSKI
        /// </summary>
        [HelpInfo("WON PÓŁNOCNO\u00ADKOREAŃSKI")]
        KPW,

        /// <summary>
        /// WON POŁUDNIOWO­KOREAŃSKI
        /// </summary>
        [HelpInfo("WON POŁUDNIOWO\u00ADKOREAŃSKI")]
        KRW,

        /// <summary>
        /// DINAR KUWEJCKI
        /// </summary>
        [HelpInfo("DINAR KUWEJCKI")]
        KWD,

        /// <summary>
        /// DOLAR KAJMAŃSKI
        /// </summary>
        [HelpInfo("DOLAR KAJMAŃSKI")]
        KYD,

        /// <summary>
        /// TENGE
        /// </summary>
        [HelpInfo("TENGE")]
        KZT,

        /// <summary>
        /// KIP
        /// </summary>
        [HelpInfo("KIP")]
        LAK,

        /// <summary>
        /// FUNT LIBAŃSKI
        /// </summary>
        [HelpInfo("FUNT LIBAŃSKI")]
        LBP,

        /// <summary>
        /// RUPIA LANKIJSKA
        /// </summary>
        [HelpInfo("RUPIA LANKIJSKA")]
        LKR,

        /// <summary>
        /// DOLAR LIBERYJSKI
        /// </summary>
        [HelpInfo("DOLAR LIBERYJSKI")]
        LRD,

        /// <summary>
        /// LOTI
        /// </summary>
        [HelpInfo("LOTI")]
        LSL,

        /// <summary>
        /// DINAR LIBIJSKI
        /// </summary>
        [HelpInfo("DINAR LIBIJSKI")]
        LYD,

        /// <summary>
        /// DIRHAM MAROKAŃSKI
        /// </summary>
        [HelpInfo("DIRHAM MAROKAŃSKI")]
        MAD,

        /// <summary>
        /// LEJ MOŁDAWII
        /// </summary>
        [HelpInfo("LEJ MOŁDAWII")]
        MDL,

        /// <summary>
        /// ARIARY
        /// </summary>
        [HelpInfo("ARIARY")]
        MGA,

        /// <summary>
        /// DENAR
        /// </summary>
        [HelpInfo("DENAR")]
        MKD,

        /// <summary>
        /// KYAT
        /// </summary>
        [HelpInfo("KYAT")]
        MMK,

        /// <summary>
        /// TUGRIK
        /// </summary>
        [HelpInfo("TUGRIK")]
        MNT,

        /// <summary>
        /// PATACA
        /// </summary>
        [HelpInfo("PATACA")]
        MOP,

        /// <summary>
        /// OUGUIYA
        /// </summary>
        [HelpInfo("OUGUIYA")]
        MRU,

        /// <summary>
        /// RUPIA MAURITIUSU
        /// </summary>
        [HelpInfo("RUPIA MAURITIUSU")]
        MUR,

        /// <summary>
        /// RUPIA MALEDIWSKA
        /// </summary>
        [HelpInfo("RUPIA MALEDIWSKA")]
        MVR,

        /// <summary>
        /// KWACHA MALAWIJSKA
        /// </summary>
        [HelpInfo("KWACHA MALAWIJSKA")]
        MWK,

        /// <summary>
        /// PESO MEKSYKAŃSKIE
        /// </summary>
        [HelpInfo("PESO MEKSYKAŃSKIE")]
        MXN,

        /// <summary>
        /// UNIDAD DE INVERSION (UDI) MEKSYKAŃSKIE
        /// </summary>
        [HelpInfo("UNIDAD DE INVERSION (UDI) MEKSYKAŃSKIE")]
        MXV,

        /// <summary>
        /// RINGGIT
        /// </summary>
        [HelpInfo("RINGGIT")]
        MYR,

        /// <summary>
        /// METICAL
        /// </summary>
        [HelpInfo("METICAL")]
        MZN,

        /// <summary>
        /// DOLAR NAMIBIJSKI
        /// </summary>
        [HelpInfo("DOLAR NAMIBIJSKI")]
        NAD,

        /// <summary>
        /// NAIRA
        /// </summary>
        [HelpInfo("NAIRA")]
        NGN,

        /// <summary>
        /// CORDOBA ORO
        /// </summary>
        [HelpInfo("CORDOBA ORO")]
        NIO,

        /// <summary>
        /// KORONA NORWESKA
        /// </summary>
        [HelpInfo("KORONA NORWESKA")]
        NOK,

        /// <summary>
        /// RUPIA NEPALSKA
        /// </summary>
        [HelpInfo("RUPIA NEPALSKA")]
        NPR,

        /// <summary>
        /// DOLAR NOWOZELANDZKI
        /// </summary>
        [HelpInfo("DOLAR NOWOZELANDZKI")]
        NZD,

        /// <summary>
        /// RIAL OMAŃSKI
        /// </summary>
        [HelpInfo("RIAL OMAŃSKI")]
        OMR,

        /// <summary>
        /// BALBOA
        /// </summary>
        [HelpInfo("BALBOA")]
        PAB,

        /// <summary>
        /// SOL
        /// </summary>
        [HelpInfo("SOL")]
        PEN,

        /// <summary>
        /// KINA
        /// </summary>
        [HelpInfo("KINA")]
        PGK,

        /// <summary>
        /// PESO FILIPIŃSKIE
        /// </summary>
        [HelpInfo("PESO FILIPIŃSKIE")]
        PHP,

        /// <summary>
        /// RUPIA PAKISTAŃSKA
        /// </summary>
        [HelpInfo("RUPIA PAKISTAŃSKA")]
        PKR,

        /// <summary>
        /// ZŁOTY
        /// </summary>
        [HelpInfo("ZŁOTY")]
        PLN,

        /// <summary>
        /// GUARANI
        /// </summary>
        [HelpInfo("GUARANI")]
        PYG,

        /// <summary>
        /// RIAL KATARSKI
        /// </summary>
        [HelpInfo("RIAL KATARSKI")]
        QAR,

        /// <summary>
        /// LEJ RUMUŃSKI
        /// </summary>
        [HelpInfo("LEJ RUMUŃSKI")]
        RON,

        /// <summary>
        /// DINAR SERBSKI
        /// </summary>
        [HelpInfo("DINAR SERBSKI")]
        RSD,

        /// <summary>
        /// RUBEL ROSYJSKI
        /// </summary>
        [HelpInfo("RUBEL ROSYJSKI")]
        RUB,

        /// <summary>
        /// FRANK RWANDYJSKI
        /// </summary>
        [HelpInfo("FRANK RWANDYJSKI")]
        RWF,

        /// <summary>
        /// RIAL SAUDYJSKI
        /// </summary>
        [HelpInfo("RIAL SAUDYJSKI")]
        SAR,

        /// <summary>
        /// DOLAR WYSP SALOMONA
        /// </summary>
        [HelpInfo("DOLAR WYSP SALOMONA")]
        SBD,

        /// <summary>
        /// RUPIA SESZELSKA
        /// </summary>
        [HelpInfo("RUPIA SESZELSKA")]
        SCR,

        /// <summary>
        /// FUNT SUDAŃSKI
        /// </summary>
        [HelpInfo("FUNT SUDAŃSKI")]
        SDG,

        /// <summary>
        /// KORONA SZWEDZKA
        /// </summary>
        [HelpInfo("KORONA SZWEDZKA")]
        SEK,

        /// <summary>
        /// DOLAR SINGAPURSKI
        /// </summary>
        [HelpInfo("DOLAR SINGAPURSKI")]
        SGD,

        /// <summary>
        /// FUNT ŚWIĘTEJ HELENY (ŚWIĘTA HELENA I WYSPA WNIEBOWSTĄPIENIA)
        /// </summary>
        [HelpInfo("FUNT ŚWIĘTEJ HELENY (ŚWIĘTA HELENA I\u00A0WYSPA WNIEBOWSTĄPIENIA)")]
        SHP,

        /// <summary>
        /// LEONE
        /// </summary>
        [HelpInfo("LEONE")]
        SLL,

        /// <summary>
        /// SZYLING SOMALIJSKI
        /// </summary>
        [HelpInfo("SZYLING SOMALIJSKI")]
        SOS,

        /// <summary>
        /// DOLAR SURINAMSKI
        /// </summary>
        [HelpInfo("DOLAR SURINAMSKI")]
        SRD,

        /// <summary>
        /// FUNT POŁUDNIOWOSUDAŃSKI
        /// </summary>
        [HelpInfo("FUNT POŁUDNIOWOSUDAŃSKI")]
        SSP,

        /// <summary>
        /// DOBRA
        /// </summary>
        [HelpInfo("DOBRA")]
        STN,

        /// <summary>
        /// COLON SALWADORSKI (SV1)
        /// </summary>
        [HelpInfo("COLON SALWADORSKI (SV1)")]
        SVC,

        /// <summary>
        /// FUNT SYRYJSKI
        /// </summary>
        [HelpInfo("FUNT SYRYJSKI")]
        SYP,

        /// <summary>
        /// LILANGENI
        /// </summary>
        [HelpInfo("LILANGENI")]
        SZL,

        /// <summary>
        /// BAT
        /// </summary>
        [HelpInfo("BAT")]
        THB,

        /// <summary>
        /// SOMONI
        /// </summary>
        [HelpInfo("SOMONI")]
        TJS,

        /// <summary>
        /// MANAT TURKMEŃSKI
        /// </summary>
        [HelpInfo("MANAT TURKMEŃSKI")]
        TMT,

        /// <summary>
        /// DINAR TUNEZYJSKI
        /// </summary>
        [HelpInfo("DINAR TUNEZYJSKI")]
        TND,

        /// <summary>
        /// PAANGA
        /// </summary>
        [HelpInfo("PAANGA")]
        TOP,

        /// <summary>
        /// LIRA TURECKA
        /// </summary>
        [HelpInfo("LIRA TURECKA")]
        TRY,

        /// <summary>
        /// DOLAR TRYNIDADU I TOBAGO
        /// </summary>
        [HelpInfo("DOLAR TRYNIDADU I\u00A0TOBAGO")]
        TTD,

        /// <summary>
        /// NOWY DOLAR TAJWAŃSKI
        /// </summary>
        [HelpInfo("NOWY DOLAR TAJWAŃSKI")]
        TWD,

        /// <summary>
        /// SZYLING TANZAŃSKI
        /// </summary>
        [HelpInfo("SZYLING TANZAŃSKI")]
        TZS,

        /// <summary>
        /// HRYWNA
        /// </summary>
        [HelpInfo("HRYWNA")]
        UAH,

        /// <summary>
        /// SZYLING UGANDYJSKI
        /// </summary>
        [HelpInfo("SZYLING UGANDYJSKI")]
        UGX,

        /// <summary>
        /// DOLAR AMERYKAŃSKI
        /// </summary>
        [HelpInfo("DOLAR AMERYKAŃSKI")]
        USD,

        /// <summary>
        /// DOLAR AMERYKAŃSKI (NEXT DAY)
        /// </summary>
        [HelpInfo("DOLAR AMERYKAŃSKI (NEXT DAY)")]
        USN,

        /// <summary>
        /// PESO EN UNIDADES INDEXADAS URUGWAJSKIE
        /// </summary>
        [HelpInfo("PESO EN UNIDADES INDEXADAS URUGWAJSKIE")]
        UYI,

        /// <summary>
        /// PESO URUGWAJSKIE
        /// </summary>
        [HelpInfo("PESO URUGWAJSKIE")]
        UYU,

        /// <summary>
        /// PESO EN UNIDADES INDEXADAS URUGWAJSKIE
        /// </summary>
        [HelpInfo("PESO EN UNIDADES INDEXADAS URUGWAJSKIE")]
        UYW,

        /// <summary>
        /// SUM
        /// </summary>
        [HelpInfo("SUM")]
        UZS,

        /// <summary>
        /// BOLIWAR SOBERANO 
        /// </summary>
        [HelpInfo("BOLIWAR SOBERANO\u00A0")]
        VES,

        /// <summary>
        /// DONG
        /// </summary>
        [HelpInfo("DONG")]
        VND,

        /// <summary>
        /// VATU
        /// </summary>
        [HelpInfo("VATU")]
        VUV,

        /// <summary>
        /// TALA
        /// </summary>
        [HelpInfo("TALA")]
        WST,

        /// <summary>
        /// FRANK CFA (BEAC)
        /// </summary>
        [HelpInfo("FRANK CFA (BEAC)")]
        XAF,

        /// <summary>
        /// SREBRO
        /// </summary>
        [HelpInfo("SREBRO")]
        XAG,

        /// <summary>
        /// ZŁOTO
        /// </summary>
        [HelpInfo("ZŁOTO")]
        XAU,

        /// <summary>
        /// BOND MARKETS UNIT EUROPEAN COMPOSITE UNIT (EURCO)
        /// </summary>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN COMPOSITE UNIT (EURCO)")]
        XBA,

        /// <summary>
        /// BOND MARKETS UNIT EUROPEAN MONETARY UNIT (E.M.U.-6)
        /// </summary>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN MONETARY UNIT (E.M.U.-6)")]
        XBB,

        /// <summary>
        /// BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 9 (E.U.A.-9)
        /// </summary>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 9 (E.U.A.-9)")]
        XBC,

        /// <summary>
        /// BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 17 (E.U.A.-17)
        /// </summary>
        [HelpInfo("BOND MARKETS UNIT EUROPEAN UNIT OF ACCOUNT 17 (E.U.A.-17)")]
        XBD,

        /// <summary>
        /// DOLAR WSCHODNIO­KARAIBSKI
        /// </summary>
        [HelpInfo("DOLAR WSCHODNIO\u00ADKARAIBSKI")]
        XCD,

        /// <summary>
        /// GULDEN KARAIBSKI
        /// </summary>
        [HelpInfo("GULDEN KARAIBSKI")]
        XCG,

        /// <summary>
        /// SDR MIĘDZYNARODOWY FUNDUSZ WALUTOWY
        /// </summary>
        [HelpInfo("SDR MIĘDZYNARODOWY FUNDUSZ WALUTOWY")]
        XDR,

        /// <summary>
        /// FRANK CFA (BCEAO)
        /// </summary>
        [HelpInfo("FRANK CFA (BCEAO)")]
        XOF,

        /// <summary>
        /// PALLAD
        /// </summary>
        [HelpInfo("PALLAD")]
        XPD,

        /// <summary>
        /// FRANK CFP
        /// </summary>
        [HelpInfo("FRANK CFP")]
        XPF,

        /// <summary>
        /// PLATYNA
        /// </summary>
        [HelpInfo("PLATYNA")]
        XPT,

        /// <summary>
        /// SUCRE SISTEMA UNITARIO DE COMPENSACION REGIONAL DE PAGOS SUCRE
        /// </summary>
        [HelpInfo("SUCRE SISTEMA UNITARIO DE COMPENSACION REGIONAL DE PAGOS SUCRE")]
        XSU,

        /// <summary>
        /// ADB UNIT OF ACCOUNT MEMBER COUNTRIES OF THE AFRICAN DEVELOPMENT BANK GROUP
        /// </summary>
        [HelpInfo("ADB UNIT OF ACCOUNT MEMBER COUNTRIES OF THE AFRICAN DEVELOPMENT BANK GROUP" +
            "")]
        XUA,

        /// <summary>
        /// BRAK WALUTY
        /// </summary>
        [HelpInfo("BRAK WALUTY")]
        XXX,

        /// <summary>
        /// RIAL JEMEŃSKI
        /// </summary>
        [HelpInfo("RIAL JEMEŃSKI")]
        YER,

        /// <summary>
        /// RAND
        /// </summary>
        [HelpInfo("RAND")]
        ZAR,

        /// <summary>
        /// KWACHA ZAMBIJSKA
        /// </summary>
        [HelpInfo("KWACHA ZAMBIJSKA")]
        ZMW,

        /// <summary>
        /// DOLAR ZIMBABWE
        /// </summary>
        [HelpInfo("DOLAR ZIMBABWE")]
        ZWL,
    }
}
