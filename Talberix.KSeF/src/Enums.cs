namespace Talberix.KSeF
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum FakturaBlokDanychTabelaKolTyp
    {
        /// <remarks/>
        date,

        /// <remarks/>
        datetime,

        /// <remarks/>
        dec,

        /// <remarks/>
        [XmlEnumAttribute("int")]
        @int,

        /// <remarks/>
        time,

        /// <remarks/>
        txt,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        /// <remarks/>
        DoRozliczenia,

        /// <remarks/>
        DoZaplaty,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/", IncludeInSchema = false)]
    public enum ItemsChoiceType1
    {
        /// <remarks/>
        BrakID,

        /// <remarks/>
        IDWew,

        /// <remarks/>
        KodKraju,

        /// <remarks/>
        KodUE,

        /// <remarks/>
        NIP,

        /// <remarks/>
        NrID,

        /// <remarks/>
        NrVatUE,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/", IncludeInSchema = false)]
    public enum ItemsChoiceType6
    {
        /// <remarks/>
        NrKSeF,

        /// <remarks/>
        NrKSeFFaKorygowanej,

        /// <remarks/>
        NrKSeFN,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/", IncludeInSchema = false)]
    public enum ItemsChoiceType7
    {
        /// <remarks/>
        NrFaZaliczkowej,

        /// <remarks/>
        NrKSeFFaZaliczkowej,

        /// <remarks/>
        NrKSeFZN,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TFormaPlatnosci
    {
        /// <remarks/>
        [HelpInfo("Gotówka")]
        [XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [HelpInfo("Karta")]
        [XmlEnumAttribute("2")]
        Item2,

        /// <remarks/>
        [HelpInfo("Bon")]
        [XmlEnumAttribute("3")]
        Item3,

        /// <remarks/>
        [HelpInfo("Czek")]
        [XmlEnumAttribute("4")]
        Item4,

        /// <remarks/>
        [HelpInfo("Kredyt")]
        [XmlEnumAttribute("5")]
        Item5,

        /// <remarks/>
        [HelpInfo("Przelew")]
        [XmlEnumAttribute("6")]
        Item6,

        /// <remarks/>
        [HelpInfo("Mobilna")]
        [XmlEnumAttribute("7")]
        Item7,
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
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

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [Serializable]
    [XmlTypeAttribute(Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public enum TKodFormularza
    {
        /// <remarks/>
        FA,
    }
}
