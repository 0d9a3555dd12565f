namespace Talberix.KSeF.FA2
{
    using System.Xml.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TFormaPlatnosci
    {
        [HelpInfo("Gotówka")]
        [XmlEnum("1")]
        Item1 = 0,
        [HelpInfo("Karta")]
        [XmlEnum("2")]
        Item2 = 1,
        [HelpInfo("Bon")]
        [XmlEnum("3")]
        Item3 = 2,
        [HelpInfo("Czek")]
        [XmlEnum("4")]
        Item4 = 3,
        [HelpInfo("Kredyt")]
        [XmlEnum("5")]
        Item5 = 4,
        [HelpInfo("Przelew")]
        [XmlEnum("6")]
        Item6 = 5,
        [HelpInfo("Mobilna")]
        [XmlEnum("7")]
        Item7 = 6,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TGTU
    {
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. a rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_01,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. b rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_02,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. c rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_03,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. d rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_04,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. e rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_05,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. f rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_06,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. g rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_07,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. h rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_08,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. i rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_09,
        [HelpInfo("Dostawa towarów, o których mowa w § 10 ust. 3 pkt 1 lit. j rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_10,
        [HelpInfo("Świadczenie usług, o których mowa w § 10 ust. 3 pkt 2 lit. a rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_11,
        [HelpInfo("Świadczenie usług, o których mowa w § 10 ust. 3 pkt 2 lit. b rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_12,
        [HelpInfo("Świadczenie usług, o których mowa w § 10 ust. 3 pkt 2 lit. c rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        GTU_13,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    public enum TKodFormularza
    {
        FA = 0,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    public enum TKodKraju
    {
        [HelpInfo("AFGANISTAN")]
        AF,
        [HelpInfo("ALAND ISLANDS")]
        AX,
        [HelpInfo("ALBANIA")]
        AL,
        [HelpInfo("ALGIERIA")]
        DZ,
        [HelpInfo("ANDORA")]
        AD,
        [HelpInfo("ANGOLA")]
        AO,
        [HelpInfo("ANGUILLA")]
        AI,
        [HelpInfo("ANTARKTYDA")]
        AQ,
        [HelpInfo("ANTIGUA I BARBUDA")]
        AG,
        [HelpInfo("ANTYLE HOLENDERSKIE")]
        AN,
        [HelpInfo("ARABIA SAUDYJSKA")]
        SA,
        [HelpInfo("ARGENTYNA")]
        AR,
        [HelpInfo("ARMENIA")]
        AM,
        [HelpInfo("ARUBA")]
        AW,
        [HelpInfo("AUSTRALIA")]
        AU,
        [HelpInfo("AUSTRIA")]
        AT,
        [HelpInfo("AZERBEJDŻAN")]
        AZ,
        [HelpInfo("BAHAMY")]
        BS,
        [HelpInfo("BAHRAJN")]
        BH,
        [HelpInfo("BANGLADESZ")]
        BD,
        [HelpInfo("BARBADOS")]
        BB,
        [HelpInfo("BELGIA")]
        BE,
        [HelpInfo("BELIZE")]
        BZ,
        [HelpInfo("BENIN")]
        BJ,
        [HelpInfo("BERMUDY")]
        BM,
        [HelpInfo("BHUTAN")]
        BT,
        [HelpInfo("BIAŁORUŚ")]
        BY,
        [HelpInfo("BOLIWIA")]
        BO,
        [HelpInfo("BONAIRE, SINT EUSTATIUS I SABA")]
        BQ,
        [HelpInfo("BOŚNIA I HERCEGOWINA")]
        BA,
        [HelpInfo("BOTSWANA")]
        BW,
        [HelpInfo("BRAZYLIA")]
        BR,
        [HelpInfo("BRUNEI DARUSSALAM")]
        BN,
        [HelpInfo("BRYTYJSKIE TERYTORIUM OCEANU INDYJSKIEGO")]
        IO,
        [HelpInfo("BUŁGARIA")]
        BG,
        [HelpInfo("BURKINA FASO")]
        BF,
        [HelpInfo("BURUNDI")]
        BI,
        [HelpInfo("CEUTA")]
        XC,
        [HelpInfo("CHILE")]
        CL,
        [HelpInfo("CHINY")]
        CN,
        [HelpInfo("CHORWACJA")]
        HR,
        [HelpInfo("CURAÇAO")]
        CW,
        [HelpInfo("CYPR")]
        CY,
        [HelpInfo("CZAD")]
        TD,
        [HelpInfo("CZARNOGÓRA")]
        ME,
        [HelpInfo("DANIA")]
        DK,
        [HelpInfo("DOMINIKA")]
        DM,
        [HelpInfo("DOMINIKANA")]
        DO,
        [HelpInfo("DŻIBUTI")]
        DJ,
        [HelpInfo("EGIPT")]
        EG,
        [HelpInfo("EKWADOR")]
        EC,
        [HelpInfo("ERYTREA")]
        ER,
        [HelpInfo("ESTONIA")]
        EE,
        [HelpInfo("ETIOPIA")]
        ET,
        [HelpInfo("FALKLANDY")]
        FK,
        [HelpInfo("FIDŻI REPUBLIKA")]
        FJ,
        [HelpInfo("FILIPINY")]
        PH,
        [HelpInfo("FINLANDIA")]
        FI,
        [HelpInfo("FRANCJA")]
        FR,
        [HelpInfo("FRANCUSKIE TERYTORIUM POŁUDNIOWE")]
        TF,
        [HelpInfo("GABON")]
        GA,
        [HelpInfo("GAMBIA")]
        GM,
        [HelpInfo("GHANA")]
        GH,
        [HelpInfo("GIBRALTAR")]
        GI,
        [HelpInfo("GRECJA")]
        GR,
        [HelpInfo("GRENADA")]
        GD,
        [HelpInfo("GRENLANDIA")]
        GL,
        [HelpInfo("GRUZJA")]
        GE,
        [HelpInfo("GUAM")]
        GU,
        [HelpInfo("GUERNSEY")]
        GG,
        [HelpInfo("GUJANA")]
        GY,
        [HelpInfo("GUJANA FRANCUSKA")]
        GF,
        [HelpInfo("GWADELUPA")]
        GP,
        [HelpInfo("GWATEMALA")]
        GT,
        [HelpInfo("GWINEA")]
        GN,
        [HelpInfo("GWINEA RÓWNIKOWA")]
        GQ,
        [HelpInfo("GWINEA-BISSAU")]
        GW,
        [HelpInfo("HAITI")]
        HT,
        [HelpInfo("HISZPANIA")]
        ES,
        [HelpInfo("HONDURAS")]
        HN,
        [HelpInfo("HONGKONG")]
        HK,
        [HelpInfo("INDIE")]
        IN,
        [HelpInfo("INDONEZJA")]
        ID,
        [HelpInfo("IRAK")]
        IQ,
        [HelpInfo("IRAN")]
        IR,
        [HelpInfo("IRLANDIA")]
        IE,
        [HelpInfo("ISLANDIA")]
        IS,
        [HelpInfo("IZRAEL")]
        IL,
        [HelpInfo("JAMAJKA")]
        JM,
        [HelpInfo("JAPONIA")]
        JP,
        [HelpInfo("JEMEN")]
        YE,
        [HelpInfo("JERSEY")]
        JE,
        [HelpInfo("JORDANIA")]
        JO,
        [HelpInfo("KAJMANY")]
        KY,
        [HelpInfo("KAMBODŻA")]
        KH,
        [HelpInfo("KAMERUN")]
        CM,
        [HelpInfo("KANADA")]
        CA,
        [HelpInfo("KATAR")]
        QA,
        [HelpInfo("KAZACHSTAN")]
        KZ,
        [HelpInfo("KENIA")]
        KE,
        [HelpInfo("KIRGISTAN")]
        KG,
        [HelpInfo("KIRIBATI")]
        KI,
        [HelpInfo("KOLUMBIA")]
        CO,
        [HelpInfo("KOMORY")]
        KM,
        [HelpInfo("KONGO")]
        CG,
        [HelpInfo("KONGO, REPUBLIKA DEMOKRATYCZNA")]
        CD,
        [HelpInfo("KOREAŃSKA REPUBLIKA LUDOWO-DEMOKRATYCZNA")]
        KP,
        [HelpInfo("KOSOWO")]
        XK,
        [HelpInfo("KOSTARYKA")]
        CR,
        [HelpInfo("KUBA")]
        CU,
        [HelpInfo("KUWEJT")]
        KW,
        [HelpInfo("LAOS")]
        LA,
        [HelpInfo("LESOTHO")]
        LS,
        [HelpInfo("LIBAN")]
        LB,
        [HelpInfo("LIBERIA")]
        LR,
        [HelpInfo("LIBIA")]
        LY,
        [HelpInfo("LIECHTENSTEIN")]
        LI,
        [HelpInfo("LITWA")]
        LT,
        [HelpInfo("ŁOTWA")]
        LV,
        [HelpInfo("LUKSEMBURG")]
        LU,
        [HelpInfo("MACEDONIA")]
        MK,
        [HelpInfo("MADAGASKAR")]
        MG,
        [HelpInfo("MAJOTTA")]
        YT,
        [HelpInfo("MAKAU")]
        MO,
        [HelpInfo("MALAWI")]
        MW,
        [HelpInfo("MALEDIWY")]
        MV,
        [HelpInfo("MALEZJA")]
        MY,
        [HelpInfo("MALI")]
        ML,
        [HelpInfo("MALTA")]
        MT,
        [HelpInfo("MARIANY PÓŁNOCNE")]
        MP,
        [HelpInfo("MAROKO")]
        MA,
        [HelpInfo("MARTYNIKA")]
        MQ,
        [HelpInfo("MAURETANIA")]
        MR,
        [HelpInfo("MAURITIUS")]
        MU,
        [HelpInfo("MEKSYK")]
        MX,
        [HelpInfo("MELILLA")]
        XL,
        [HelpInfo("MIKRONEZJA")]
        FM,
        [HelpInfo("MINOR")]
        UM,
        [HelpInfo("MOŁDOWA")]
        MD,
        [HelpInfo("MONAKO")]
        MC,
        [HelpInfo("MONGOLIA")]
        MN,
        [HelpInfo("MONTSERRAT")]
        MS,
        [HelpInfo("MOZAMBIK")]
        MZ,
        [HelpInfo("MYANMAR (BURMA)")]
        MM,
        [HelpInfo("NAMIBIA")]
        NA,
        [HelpInfo("NAURU")]
        NR,
        [HelpInfo("NEPAL")]
        NP,
        [HelpInfo("NIDERLANDY (HOLANDIA)")]
        NL,
        [HelpInfo("NIEMCY")]
        DE,
        [HelpInfo("NIGER")]
        NE,
        [HelpInfo("NIGERIA")]
        NG,
        [HelpInfo("NIKARAGUA")]
        NI,
        [HelpInfo("NIUE")]
        NU,
        [HelpInfo("NORFOLK")]
        NF,
        [HelpInfo("NORWEGIA")]
        NO,
        [HelpInfo("NOWA KALEDONIA")]
        NC,
        [HelpInfo("NOWA ZELANDIA")]
        NZ,
        [HelpInfo("OKUPOWANE TERYTORIUM PALESTYNY")]
        PS,
        [HelpInfo("OMAN")]
        OM,
        [HelpInfo("PAKISTAN")]
        PK,
        [HelpInfo("PALAU")]
        PW,
        [HelpInfo("PANAMA")]
        PA,
        [HelpInfo("PAPUA NOWA GWINEA")]
        PG,
        [HelpInfo("PARAGWAJ")]
        PY,
        [HelpInfo("PERU")]
        PE,
        [HelpInfo("PITCAIRN")]
        PN,
        [HelpInfo("POLINEZJA FRANCUSKA")]
        PF,
        [HelpInfo("POLSKA")]
        PL,
        [HelpInfo("POŁUDNIOWA GEORGIA I POŁUD.WYSPY SANDWICH")]
        GS,
        [HelpInfo("PORTUGALIA")]
        PT,
        [HelpInfo("PORTORYKO")]
        PR,
        [HelpInfo("REP.ŚRODKOWOAFRYKAŃSKA")]
        CF,
        [HelpInfo("REPUBLIKA CZESKA")]
        CZ,
        [HelpInfo("REPUBLIKA KOREI")]
        KR,
        [HelpInfo("REPUBLIKA POŁUDNIOWEJ AFRYKI")]
        ZA,
        [HelpInfo("REUNION")]
        RE,
        [HelpInfo("ROSJA")]
        RU,
        [HelpInfo("RUMUNIA")]
        RO,
        [HelpInfo("RWANDA")]
        RW,
        [HelpInfo("SAHARA ZACHODNIA")]
        EH,
        [HelpInfo("SAINT BARTHELEMY")]
        BL,
        [HelpInfo("SAINT KITTS I NEVIS")]
        KN,
        [HelpInfo("SAINT LUCIA")]
        LC,
        [HelpInfo("SAINT MARTIN")]
        MF,
        [HelpInfo("SAINT VINCENT I GRENADYNY")]
        VC,
        [HelpInfo("SALWADOR")]
        SV,
        [HelpInfo("SAMOA")]
        WS,
        [HelpInfo("SAMOA AMERYKAŃSKIE")]
        AS,
        [HelpInfo("SAN MARINO")]
        SM,
        [HelpInfo("SENEGAL")]
        SN,
        [HelpInfo("SERBIA")]
        RS,
        [HelpInfo("SESZELE")]
        SC,
        [HelpInfo("SIERRA LEONE")]
        SL,
        [HelpInfo("SINGAPUR")]
        SG,
        [HelpInfo("SŁOWACJA")]
        SK,
        [HelpInfo("SŁOWENIA")]
        SI,
        [HelpInfo("SOMALIA")]
        SO,
        [HelpInfo("SRI LANKA")]
        LK,
        [HelpInfo("SAINT PIERRE I MIQUELON")]
        PM,
        [HelpInfo("STANY ZJEDNOCZONE AMERYKI")]
        US,
        [HelpInfo("SUAZI")]
        SZ,
        [HelpInfo("SUDAN")]
        SD,
        [HelpInfo("SUDAN POŁUDNIOWY")]
        SS,
        [HelpInfo("SURINAM")]
        SR,
        [HelpInfo("SVALBARD I JAN MAYEN")]
        SJ,
        [HelpInfo("ŚWIĘTA HELENA")]
        SH,
        [HelpInfo("SYRIA")]
        SY,
        [HelpInfo("SZWAJCARIA")]
        CH,
        [HelpInfo("SZWECJA")]
        SE,
        [HelpInfo("TADŻYKISTAN")]
        TJ,
        [HelpInfo("TAJLANDIA")]
        TH,
        [HelpInfo("TAJWAN")]
        TW,
        [HelpInfo("TANZANIA")]
        TZ,
        [HelpInfo("TOGO")]
        TG,
        [HelpInfo("TOKELAU")]
        TK,
        [HelpInfo("TONGA")]
        TO,
        [HelpInfo("TRYNIDAD I TOBAGO")]
        TT,
        [HelpInfo("TUNEZJA")]
        TN,
        [HelpInfo("TURCJA")]
        TR,
        [HelpInfo("TURKMENISTAN")]
        TM,
        [HelpInfo("TUVALU")]
        TV,
        [HelpInfo("UGANDA")]
        UG,
        [HelpInfo("UKRAINA")]
        UA,
        [HelpInfo("URUGWAJ")]
        UY,
        [HelpInfo("UZBEKISTAN")]
        UZ,
        [HelpInfo("VANUATU")]
        VU,
        [HelpInfo("WALLIS I FUTUNA")]
        WF,
        [HelpInfo("WATYKAN")]
        VA,
        [HelpInfo("WĘGRY")]
        HU,
        [HelpInfo("WENEZUELA")]
        VE,
        [HelpInfo("WIELKA BRYTANIA")]
        GB,
        [HelpInfo("WIETNAM")]
        VN,
        [HelpInfo("WŁOCHY")]
        IT,
        [HelpInfo("WSCHODNI TIMOR")]
        TL,
        [HelpInfo("WYBRZEŻE KOŚCI SŁONIOWEJ")]
        CI,
        [HelpInfo("WYSPA BOUVETA")]
        BV,
        [HelpInfo("WYSPA BOŻEGO NARODZENIA")]
        CX,
        [HelpInfo("WYSPA MAN")]
        IM,
        [HelpInfo("WYSPA SINT MAARTEN (CZĘŚĆ HOLENDERSKA WYSPY)")]
        SX,
        [HelpInfo("WYSPY COOKA")]
        CK,
        [HelpInfo("WYSPY DZIEWICZE-USA")]
        VI,
        [HelpInfo("WYSPY DZIEWICZE-W.B.")]
        VG,
        [HelpInfo("WYSPY HEARD I MCDONALD")]
        HM,
        [HelpInfo("WYSPY KOKOSOWE (KEELINGA)")]
        CC,
        [HelpInfo("WYSPY MARSHALLA")]
        MH,
        [HelpInfo("WYSPY OWCZE")]
        FO,
        [HelpInfo("WYSPY SALOMONA")]
        SB,
        [HelpInfo("WYSPY ŚWIĘTEGO TOMASZA I KSIĄŻĘCA")]
        ST,
        [HelpInfo("WYSPY TURKS I CAICOS")]
        TC,
        [HelpInfo("ZAMBIA")]
        ZM,
        [HelpInfo("ZIELONY PRZYLĄDEK")]
        CV,
        [HelpInfo("ZIMBABWE")]
        ZW,
        [HelpInfo("ZJEDNOCZONE EMIRATY ARABSKIE")]
        AE,
        [HelpInfo("ZJEDNOCZONE KRÓLESTWO (IRLANDIA PÓŁNOCNA)")]
        XI,
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        DoRozliczenia,
        DoZaplaty,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/", IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        BrakID,
        IDWew,
        KodKraju,
        KodUE,
        NIP,
        NrID,
        NrVatUE,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/", IncludeInSchema = false)]
    public enum ItemsChoiceType7
    {
        NrFaZaliczkowej,
        NrKSeFFaZaliczkowej,
        NrKSeFZN,
    }
}
