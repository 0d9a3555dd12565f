namespace Talberix.KSeF
{
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2022/01/05/eD/DefinicjeTypy/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    public enum TKodKraju
    {

        /// <remarks/>
        [HelpInfoAttribute("AFGANISTAN")]
        AF,

        /// <remarks/>
        [HelpInfoAttribute("ALAND ISLANDS")]
        AX,

        /// <remarks/>
        [HelpInfoAttribute("ALBANIA")]
        AL,

        /// <remarks/>
        [HelpInfoAttribute("ALGIERIA")]
        DZ,

        /// <remarks/>
        [HelpInfoAttribute("ANDORA")]
        AD,

        /// <remarks/>
        [HelpInfoAttribute("ANGOLA")]
        AO,

        /// <remarks/>
        [HelpInfoAttribute("ANGUILLA")]
        AI,

        /// <remarks/>
        [HelpInfoAttribute("ANTARKTYDA")]
        AQ,

        /// <remarks/>
        [HelpInfoAttribute("ANTIGUA I BARBUDA")]
        AG,

        /// <remarks/>
        [HelpInfoAttribute("ANTYLE HOLENDERSKIE")]
        AN,

        /// <remarks/>
        [HelpInfoAttribute("ARABIA SAUDYJSKA")]
        SA,

        /// <remarks/>
        [HelpInfoAttribute("ARGENTYNA")]
        AR,

        /// <remarks/>
        [HelpInfoAttribute("ARMENIA")]
        AM,

        /// <remarks/>
        [HelpInfoAttribute("ARUBA")]
        AW,

        /// <remarks/>
        [HelpInfoAttribute("AUSTRALIA")]
        AU,

        /// <remarks/>
        [HelpInfoAttribute("AUSTRIA")]
        AT,

        /// <remarks/>
        [HelpInfoAttribute("AZERBEJDŻAN")]
        AZ,

        /// <remarks/>
        [HelpInfoAttribute("BAHAMY")]
        BS,

        /// <remarks/>
        [HelpInfoAttribute("BAHRAJN")]
        BH,

        /// <remarks/>
        [HelpInfoAttribute("BANGLADESZ")]
        BD,

        /// <remarks/>
        [HelpInfoAttribute("BARBADOS")]
        BB,

        /// <remarks/>
        [HelpInfoAttribute("BELGIA")]
        BE,

        /// <remarks/>
        [HelpInfoAttribute("BELIZE")]
        BZ,

        /// <remarks/>
        [HelpInfoAttribute("BENIN")]
        BJ,

        /// <remarks/>
        [HelpInfoAttribute("BERMUDY")]
        BM,

        /// <remarks/>
        [HelpInfoAttribute("BHUTAN")]
        BT,

        /// <remarks/>
        [HelpInfoAttribute("BIAŁORUŚ")]
        BY,

        /// <remarks/>
        [HelpInfoAttribute("BOLIWIA")]
        BO,

        /// <remarks/>
        [HelpInfoAttribute("BONAIRE, SINT EUSTATIUS I SABA")]
        BQ,

        /// <remarks/>
        [HelpInfoAttribute("BOŚNIA I HERCEGOWINA")]
        BA,

        /// <remarks/>
        [HelpInfoAttribute("BOTSWANA")]
        BW,

        /// <remarks/>
        [HelpInfoAttribute("BRAZYLIA")]
        BR,

        /// <remarks/>
        [HelpInfoAttribute("BRUNEI DARUSSALAM")]
        BN,

        /// <remarks/>
        [HelpInfoAttribute("BRYTYJSKIE TERYTORIUM OCEANU INDYJSKIEGO")]
        IO,

        /// <remarks/>
        [HelpInfoAttribute("BUŁGARIA")]
        BG,

        /// <remarks/>
        [HelpInfoAttribute("BURKINA FASO")]
        BF,

        /// <remarks/>
        [HelpInfoAttribute("BURUNDI")]
        BI,

        /// <remarks/>
        [HelpInfoAttribute("CEUTA")]
        XC,

        /// <remarks/>
        [HelpInfoAttribute("CHILE")]
        CL,

        /// <remarks/>
        [HelpInfoAttribute("CHINY")]
        CN,

        /// <remarks/>
        [HelpInfoAttribute("CHORWACJA")]
        HR,

        /// <remarks/>
        [HelpInfoAttribute("CURAÇAO")]
        CW,

        /// <remarks/>
        [HelpInfoAttribute("CYPR")]
        CY,

        /// <remarks/>
        [HelpInfoAttribute("CZAD")]
        TD,

        /// <remarks/>
        [HelpInfoAttribute("CZARNOGÓRA")]
        ME,

        /// <remarks/>
        [HelpInfoAttribute("DANIA")]
        DK,

        /// <remarks/>
        [HelpInfoAttribute("DOMINIKA")]
        DM,

        /// <remarks/>
        [HelpInfoAttribute("DOMINIKANA")]
        DO,

        /// <remarks/>
        [HelpInfoAttribute("DŻIBUTI")]
        DJ,

        /// <remarks/>
        [HelpInfoAttribute("EGIPT")]
        EG,

        /// <remarks/>
        [HelpInfoAttribute("EKWADOR")]
        EC,

        /// <remarks/>
        [HelpInfoAttribute("ERYTREA")]
        ER,

        /// <remarks/>
        [HelpInfoAttribute("ESTONIA")]
        EE,

        /// <remarks/>
        [HelpInfoAttribute("ETIOPIA")]
        ET,

        /// <remarks/>
        [HelpInfoAttribute("FALKLANDY")]
        FK,

        /// <remarks/>
        [HelpInfoAttribute("FIDŻI REPUBLIKA")]
        FJ,

        /// <remarks/>
        [HelpInfoAttribute("FILIPINY")]
        PH,

        /// <remarks/>
        [HelpInfoAttribute("FINLANDIA")]
        FI,

        /// <remarks/>
        [HelpInfoAttribute("FRANCJA")]
        FR,

        /// <remarks/>
        [HelpInfoAttribute("FRANCUSKIE TERYTORIUM POŁUDNIOWE")]
        TF,

        /// <remarks/>
        [HelpInfoAttribute("GABON")]
        GA,

        /// <remarks/>
        [HelpInfoAttribute("GAMBIA")]
        GM,

        /// <remarks/>
        [HelpInfoAttribute("GHANA")]
        GH,

        /// <remarks/>
        [HelpInfoAttribute("GIBRALTAR")]
        GI,

        /// <remarks/>
        [HelpInfoAttribute("GRECJA")]
        GR,

        /// <remarks/>
        [HelpInfoAttribute("GRENADA")]
        GD,

        /// <remarks/>
        [HelpInfoAttribute("GRENLANDIA")]
        GL,

        /// <remarks/>
        [HelpInfoAttribute("GRUZJA")]
        GE,

        /// <remarks/>
        [HelpInfoAttribute("GUAM")]
        GU,

        /// <remarks/>
        [HelpInfoAttribute("GUERNSEY")]
        GG,

        /// <remarks/>
        [HelpInfoAttribute("GUJANA")]
        GY,

        /// <remarks/>
        [HelpInfoAttribute("GUJANA FRANCUSKA")]
        GF,

        /// <remarks/>
        [HelpInfoAttribute("GWADELUPA")]
        GP,

        /// <remarks/>
        [HelpInfoAttribute("GWATEMALA")]
        GT,

        /// <remarks/>
        [HelpInfoAttribute("GWINEA")]
        GN,

        /// <remarks/>
        [HelpInfoAttribute("GWINEA RÓWNIKOWA")]
        GQ,

        /// <remarks/>
        [HelpInfoAttribute("GWINEA-BISSAU")]
        GW,

        /// <remarks/>
        [HelpInfoAttribute("HAITI")]
        HT,

        /// <remarks/>
        [HelpInfoAttribute("HISZPANIA")]
        ES,

        /// <remarks/>
        [HelpInfoAttribute("HONDURAS")]
        HN,

        /// <remarks/>
        [HelpInfoAttribute("HONGKONG")]
        HK,

        /// <remarks/>
        [HelpInfoAttribute("INDIE")]
        IN,

        /// <remarks/>
        [HelpInfoAttribute("INDONEZJA")]
        ID,

        /// <remarks/>
        [HelpInfoAttribute("IRAK")]
        IQ,

        /// <remarks/>
        [HelpInfoAttribute("IRAN")]
        IR,

        /// <remarks/>
        [HelpInfoAttribute("IRLANDIA")]
        IE,

        /// <remarks/>
        [HelpInfoAttribute("ISLANDIA")]
        IS,

        /// <remarks/>
        [HelpInfoAttribute("IZRAEL")]
        IL,

        /// <remarks/>
        [HelpInfoAttribute("JAMAJKA")]
        JM,

        /// <remarks/>
        [HelpInfoAttribute("JAPONIA")]
        JP,

        /// <remarks/>
        [HelpInfoAttribute("JEMEN")]
        YE,

        /// <remarks/>
        [HelpInfoAttribute("JERSEY")]
        JE,

        /// <remarks/>
        [HelpInfoAttribute("JORDANIA")]
        JO,

        /// <remarks/>
        [HelpInfoAttribute("KAJMANY")]
        KY,

        /// <remarks/>
        [HelpInfoAttribute("KAMBODŻA")]
        KH,

        /// <remarks/>
        [HelpInfoAttribute("KAMERUN")]
        CM,

        /// <remarks/>
        [HelpInfoAttribute("KANADA")]
        CA,

        /// <remarks/>
        [HelpInfoAttribute("KATAR")]
        QA,

        /// <remarks/>
        [HelpInfoAttribute("KAZACHSTAN")]
        KZ,

        /// <remarks/>
        [HelpInfoAttribute("KENIA")]
        KE,

        /// <remarks/>
        [HelpInfoAttribute("KIRGISTAN")]
        KG,

        /// <remarks/>
        [HelpInfoAttribute("KIRIBATI")]
        KI,

        /// <remarks/>
        [HelpInfoAttribute("KOLUMBIA")]
        CO,

        /// <remarks/>
        [HelpInfoAttribute("KOMORY")]
        KM,

        /// <remarks/>
        [HelpInfoAttribute("KONGO")]
        CG,

        /// <remarks/>
        [HelpInfoAttribute("KONGO, REPUBLIKA DEMOKRATYCZNA")]
        CD,

        /// <remarks/>
        [HelpInfoAttribute("KOREAŃSKA REPUBLIKA LUDOWO-DEMOKRATYCZNA")]
        KP,

        /// <remarks/>
        [HelpInfoAttribute("KOSOWO")]
        XK,

        /// <remarks/>
        [HelpInfoAttribute("KOSTARYKA")]
        CR,

        /// <remarks/>
        [HelpInfoAttribute("KUBA")]
        CU,

        /// <remarks/>
        [HelpInfoAttribute("KUWEJT")]
        KW,

        /// <remarks/>
        [HelpInfoAttribute("LAOS")]
        LA,

        /// <remarks/>
        [HelpInfoAttribute("LESOTHO")]
        LS,

        /// <remarks/>
        [HelpInfoAttribute("LIBAN")]
        LB,

        /// <remarks/>
        [HelpInfoAttribute("LIBERIA")]
        LR,

        /// <remarks/>
        [HelpInfoAttribute("LIBIA")]
        LY,

        /// <remarks/>
        [HelpInfoAttribute("LIECHTENSTEIN")]
        LI,

        /// <remarks/>
        [HelpInfoAttribute("LITWA")]
        LT,

        /// <remarks/>
        [HelpInfoAttribute("ŁOTWA")]
        LV,

        /// <remarks/>
        [HelpInfoAttribute("LUKSEMBURG")]
        LU,

        /// <remarks/>
        [HelpInfoAttribute("MACEDONIA")]
        MK,

        /// <remarks/>
        [HelpInfoAttribute("MADAGASKAR")]
        MG,

        /// <remarks/>
        [HelpInfoAttribute("MAJOTTA")]
        YT,

        /// <remarks/>
        [HelpInfoAttribute("MAKAU")]
        MO,

        /// <remarks/>
        [HelpInfoAttribute("MALAWI")]
        MW,

        /// <remarks/>
        [HelpInfoAttribute("MALEDIWY")]
        MV,

        /// <remarks/>
        [HelpInfoAttribute("MALEZJA")]
        MY,

        /// <remarks/>
        [HelpInfoAttribute("MALI")]
        ML,

        /// <remarks/>
        [HelpInfoAttribute("MALTA")]
        MT,

        /// <remarks/>
        [HelpInfoAttribute("MARIANY PÓŁNOCNE")]
        MP,

        /// <remarks/>
        [HelpInfoAttribute("MAROKO")]
        MA,

        /// <remarks/>
        [HelpInfoAttribute("MARTYNIKA")]
        MQ,

        /// <remarks/>
        [HelpInfoAttribute("MAURETANIA")]
        MR,

        /// <remarks/>
        [HelpInfoAttribute("MAURITIUS")]
        MU,

        /// <remarks/>
        [HelpInfoAttribute("MEKSYK")]
        MX,

        /// <remarks/>
        [HelpInfoAttribute("MELILLA")]
        XL,

        /// <remarks/>
        [HelpInfoAttribute("MIKRONEZJA")]
        FM,

        /// <remarks/>
        [HelpInfoAttribute("MINOR")]
        UM,

        /// <remarks/>
        [HelpInfoAttribute("MOŁDOWA")]
        MD,

        /// <remarks/>
        [HelpInfoAttribute("MONAKO")]
        MC,

        /// <remarks/>
        [HelpInfoAttribute("MONGOLIA")]
        MN,

        /// <remarks/>
        [HelpInfoAttribute("MONTSERRAT")]
        MS,

        /// <remarks/>
        [HelpInfoAttribute("MOZAMBIK")]
        MZ,

        /// <remarks/>
        [HelpInfoAttribute("MYANMAR (BURMA)")]
        MM,

        /// <remarks/>
        [HelpInfoAttribute("NAMIBIA")]
        NA,

        /// <remarks/>
        [HelpInfoAttribute("NAURU")]
        NR,

        /// <remarks/>
        [HelpInfoAttribute("NEPAL")]
        NP,

        /// <remarks/>
        [HelpInfoAttribute("NIDERLANDY (HOLANDIA)")]
        NL,

        /// <remarks/>
        [HelpInfoAttribute("NIEMCY")]
        DE,

        /// <remarks/>
        [HelpInfoAttribute("NIGER")]
        NE,

        /// <remarks/>
        [HelpInfoAttribute("NIGERIA")]
        NG,

        /// <remarks/>
        [HelpInfoAttribute("NIKARAGUA")]
        NI,

        /// <remarks/>
        [HelpInfoAttribute("NIUE")]
        NU,

        /// <remarks/>
        [HelpInfoAttribute("NORFOLK")]
        NF,

        /// <remarks/>
        [HelpInfoAttribute("NORWEGIA")]
        NO,

        /// <remarks/>
        [HelpInfoAttribute("NOWA KALEDONIA")]
        NC,

        /// <remarks/>
        [HelpInfoAttribute("NOWA ZELANDIA")]
        NZ,

        /// <remarks/>
        [HelpInfoAttribute("OKUPOWANE TERYTORIUM PALESTYNY")]
        PS,

        /// <remarks/>
        [HelpInfoAttribute("OMAN")]
        OM,

        /// <remarks/>
        [HelpInfoAttribute("PAKISTAN")]
        PK,

        /// <remarks/>
        [HelpInfoAttribute("PALAU")]
        PW,

        /// <remarks/>
        [HelpInfoAttribute("PANAMA")]
        PA,

        /// <remarks/>
        [HelpInfoAttribute("PAPUA NOWA GWINEA")]
        PG,

        /// <remarks/>
        [HelpInfoAttribute("PARAGWAJ")]
        PY,

        /// <remarks/>
        [HelpInfoAttribute("PERU")]
        PE,

        /// <remarks/>
        [HelpInfoAttribute("PITCAIRN")]
        PN,

        /// <remarks/>
        [HelpInfoAttribute("POLINEZJA FRANCUSKA")]
        PF,

        /// <remarks/>
        [HelpInfoAttribute("POLSKA")]
        PL,

        /// <remarks/>
        [HelpInfoAttribute("POŁUDNIOWA GEORGIA I POŁUD.WYSPY SANDWICH")]
        GS,

        /// <remarks/>
        [HelpInfoAttribute("PORTUGALIA")]
        PT,

        /// <remarks/>
        [HelpInfoAttribute("PORTORYKO")]
        PR,

        /// <remarks/>
        [HelpInfoAttribute("REP.ŚRODKOWOAFRYKAŃSKA")]
        CF,

        /// <remarks/>
        [HelpInfoAttribute("REPUBLIKA CZESKA")]
        CZ,

        /// <remarks/>
        [HelpInfoAttribute("REPUBLIKA KOREI")]
        KR,

        /// <remarks/>
        [HelpInfoAttribute("REPUBLIKA POŁUDNIOWEJ AFRYKI")]
        ZA,

        /// <remarks/>
        [HelpInfoAttribute("REUNION")]
        RE,

        /// <remarks/>
        [HelpInfoAttribute("ROSJA")]
        RU,

        /// <remarks/>
        [HelpInfoAttribute("RUMUNIA")]
        RO,

        /// <remarks/>
        [HelpInfoAttribute("RWANDA")]
        RW,

        /// <remarks/>
        [HelpInfoAttribute("SAHARA ZACHODNIA")]
        EH,

        /// <remarks/>
        [HelpInfoAttribute("SAINT BARTHELEMY")]
        BL,

        /// <remarks/>
        [HelpInfoAttribute("SAINT KITTS I NEVIS")]
        KN,

        /// <remarks/>
        [HelpInfoAttribute("SAINT LUCIA")]
        LC,

        /// <remarks/>
        [HelpInfoAttribute("SAINT MARTIN")]
        MF,

        /// <remarks/>
        [HelpInfoAttribute("SAINT VINCENT I GRENADYNY")]
        VC,

        /// <remarks/>
        [HelpInfoAttribute("SALWADOR")]
        SV,

        /// <remarks/>
        [HelpInfoAttribute("SAMOA")]
        WS,

        /// <remarks/>
        [HelpInfoAttribute("SAMOA AMERYKAŃSKIE")]
        AS,

        /// <remarks/>
        [HelpInfoAttribute("SAN MARINO")]
        SM,

        /// <remarks/>
        [HelpInfoAttribute("SENEGAL")]
        SN,

        /// <remarks/>
        [HelpInfoAttribute("SERBIA")]
        RS,

        /// <remarks/>
        [HelpInfoAttribute("SESZELE")]
        SC,

        /// <remarks/>
        [HelpInfoAttribute("SIERRA LEONE")]
        SL,

        /// <remarks/>
        [HelpInfoAttribute("SINGAPUR")]
        SG,

        /// <remarks/>
        [HelpInfoAttribute("SŁOWACJA")]
        SK,

        /// <remarks/>
        [HelpInfoAttribute("SŁOWENIA")]
        SI,

        /// <remarks/>
        [HelpInfoAttribute("SOMALIA")]
        SO,

        /// <remarks/>
        [HelpInfoAttribute("SRI LANKA")]
        LK,

        /// <remarks/>
        [HelpInfoAttribute("SAINT PIERRE I MIQUELON")]
        PM,

        /// <remarks/>
        [HelpInfoAttribute("STANY ZJEDNOCZONE AMERYKI")]
        US,

        /// <remarks/>
        [HelpInfoAttribute("SUAZI")]
        SZ,

        /// <remarks/>
        [HelpInfoAttribute("SUDAN")]
        SD,

        /// <remarks/>
        [HelpInfoAttribute("SUDAN POŁUDNIOWY")]
        SS,

        /// <remarks/>
        [HelpInfoAttribute("SURINAM")]
        SR,

        /// <remarks/>
        [HelpInfoAttribute("SVALBARD I JAN MAYEN")]
        SJ,

        /// <remarks/>
        [HelpInfoAttribute("ŚWIĘTA HELENA")]
        SH,

        /// <remarks/>
        [HelpInfoAttribute("SYRIA")]
        SY,

        /// <remarks/>
        [HelpInfoAttribute("SZWAJCARIA")]
        CH,

        /// <remarks/>
        [HelpInfoAttribute("SZWECJA")]
        SE,

        /// <remarks/>
        [HelpInfoAttribute("TADŻYKISTAN")]
        TJ,

        /// <remarks/>
        [HelpInfoAttribute("TAJLANDIA")]
        TH,

        /// <remarks/>
        [HelpInfoAttribute("TAJWAN")]
        TW,

        /// <remarks/>
        [HelpInfoAttribute("TANZANIA")]
        TZ,

        /// <remarks/>
        [HelpInfoAttribute("TOGO")]
        TG,

        /// <remarks/>
        [HelpInfoAttribute("TOKELAU")]
        TK,

        /// <remarks/>
        [HelpInfoAttribute("TONGA")]
        TO,

        /// <remarks/>
        [HelpInfoAttribute("TRYNIDAD I TOBAGO")]
        TT,

        /// <remarks/>
        [HelpInfoAttribute("TUNEZJA")]
        TN,

        /// <remarks/>
        [HelpInfoAttribute("TURCJA")]
        TR,

        /// <remarks/>
        [HelpInfoAttribute("TURKMENISTAN")]
        TM,

        /// <remarks/>
        [HelpInfoAttribute("TUVALU")]
        TV,

        /// <remarks/>
        [HelpInfoAttribute("UGANDA")]
        UG,

        /// <remarks/>
        [HelpInfoAttribute("UKRAINA")]
        UA,

        /// <remarks/>
        [HelpInfoAttribute("URUGWAJ")]
        UY,

        /// <remarks/>
        [HelpInfoAttribute("UZBEKISTAN")]
        UZ,

        /// <remarks/>
        [HelpInfoAttribute("VANUATU")]
        VU,

        /// <remarks/>
        [HelpInfoAttribute("WALLIS I FUTUNA")]
        WF,

        /// <remarks/>
        [HelpInfoAttribute("WATYKAN")]
        VA,

        /// <remarks/>
        [HelpInfoAttribute("WĘGRY")]
        HU,

        /// <remarks/>
        [HelpInfoAttribute("WENEZUELA")]
        VE,

        /// <remarks/>
        [HelpInfoAttribute("WIELKA BRYTANIA")]
        GB,

        /// <remarks/>
        [HelpInfoAttribute("WIETNAM")]
        VN,

        /// <remarks/>
        [HelpInfoAttribute("WŁOCHY")]
        IT,

        /// <remarks/>
        [HelpInfoAttribute("WSCHODNI TIMOR")]
        TL,

        /// <remarks/>
        [HelpInfoAttribute("WYBRZEŻE KOŚCI SŁONIOWEJ")]
        CI,

        /// <remarks/>
        [HelpInfoAttribute("WYSPA BOUVETA")]
        BV,

        /// <remarks/>
        [HelpInfoAttribute("WYSPA BOŻEGO NARODZENIA")]
        CX,

        /// <remarks/>
        [HelpInfoAttribute("WYSPA MAN")]
        IM,

        /// <remarks/>
        [HelpInfoAttribute("WYSPA SINT MAARTEN (CZĘŚĆ HOLENDERSKA WYSPY)")]
        SX,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY COOKA")]
        CK,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY DZIEWICZE-USA")]
        VI,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY DZIEWICZE-W.B.")]
        VG,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY HEARD I MCDONALD")]
        HM,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY KOKOSOWE (KEELINGA)")]
        CC,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY MARSHALLA")]
        MH,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY OWCZE")]
        FO,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY SALOMONA")]
        SB,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY ŚWIĘTEGO TOMASZA I KSIĄŻĘCA")]
        ST,

        /// <remarks/>
        [HelpInfoAttribute("WYSPY TURKS I CAICOS")]
        TC,

        /// <remarks/>
        [HelpInfoAttribute("ZAMBIA")]
        ZM,

        /// <remarks/>
        [HelpInfoAttribute("ZIELONY PRZYLĄDEK")]
        CV,

        /// <remarks/>
        [HelpInfoAttribute("ZIMBABWE")]
        ZW,

        /// <remarks/>
        [HelpInfoAttribute("ZJEDNOCZONE EMIRATY ARABSKIE")]
        AE,

        /// <remarks/>
        [HelpInfoAttribute("ZJEDNOCZONE KRÓLESTWO (IRLANDIA PÓŁNOCNA)")]
        XI,
    }
}
