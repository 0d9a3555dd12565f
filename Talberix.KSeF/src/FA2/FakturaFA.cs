using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.FA2
{
    // 
    // Ten kod źródłowy został automatycznie wygenerowany przez wersję 4.8.3928.0 narzędzia xsd.exe. 
    // 


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfo("Na podstawie art. 106a - 106q ustawy. Pola dotyczące wartości sprzedaży i podatku wypełnia się w walucie, w której wystawiono fakturę, z wyjątkiem pól dotyczących podatku przeliczonego zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy. W przypadku wystawienia faktury korygującej, wypełnia się wszystkie pola wg stanu po korekcie, a pola dotyczące podstaw opodatkowania, podatku oraz należności ogółem wypełnia się poprzez różnicę")]
    public class FakturaFA
    {

        private TKodWaluty kodWalutyField;

        private System.DateTime p_1Field;

        private string p_1MField;

        private bool p_1MFieldSpecified;

        private string p_2Field;

        private System.Collections.Generic.List<string> wzField;

        private bool wzFieldSpecified;

        private object itemField;

        private decimal p_13_1Field;

        private bool p_13_1FieldSpecified;

        private decimal p_14_1Field;

        private bool p_14_1FieldSpecified;

        private decimal p_14_1WField;

        private bool p_14_1WFieldSpecified;

        private decimal p_13_2Field;

        private bool p_13_2FieldSpecified;

        private decimal p_14_2Field;

        private bool p_14_2FieldSpecified;

        private decimal p_14_2WField;

        private bool p_14_2WFieldSpecified;

        private decimal p_13_3Field;

        private bool p_13_3FieldSpecified;

        private decimal p_14_3Field;

        private bool p_14_3FieldSpecified;

        private decimal p_14_3WField;

        private bool p_14_3WFieldSpecified;

        private decimal p_13_4Field;

        private bool p_13_4FieldSpecified;

        private decimal p_14_4Field;

        private bool p_14_4FieldSpecified;

        private decimal p_14_4WField;

        private bool p_14_4WFieldSpecified;

        private decimal p_13_5Field;

        private bool p_13_5FieldSpecified;

        private decimal p_14_5Field;

        private bool p_14_5FieldSpecified;

        private decimal p_13_6_1Field;

        private bool p_13_6_1FieldSpecified;

        private decimal p_13_6_2Field;

        private bool p_13_6_2FieldSpecified;

        private decimal p_13_6_3Field;

        private bool p_13_6_3FieldSpecified;

        private decimal p_13_7Field;

        private bool p_13_7FieldSpecified;

        private decimal p_13_8Field;

        private bool p_13_8FieldSpecified;

        private decimal p_13_9Field;

        private bool p_13_9FieldSpecified;

        private decimal p_13_10Field;

        private bool p_13_10FieldSpecified;

        private decimal p_13_11Field;

        private bool p_13_11FieldSpecified;

        private decimal p_15Field;

        private decimal kursWalutyZField;

        private bool kursWalutyZFieldSpecified;

        private FakturaFAAdnotacje adnotacjeField;

        private TRodzajFaktury rodzajFakturyField;

        private string przyczynaKorektyField;

        private TTypKorekty typKorektyField;

        private bool typKorektyFieldSpecified;

        private System.Collections.Generic.List<FakturaFADaneFaKorygowanej> daneFaKorygowanejField;

        private string okresFaKorygowanejField;

        private string nrFaKorygowanyField;

        private FakturaFAPodmiot1K podmiot1KField;

        private System.Collections.Generic.List<FakturaFAPodmiot2K> podmiot2KField;

        private decimal p_15ZKField;

        private bool p_15ZKFieldSpecified;

        private decimal kursWalutyZKField;

        private bool kursWalutyZKFieldSpecified;

        private System.Collections.Generic.List<FakturaFAZaliczkaCzesciowa> zaliczkaCzesciowaField;

        private bool zaliczkaCzesciowaFieldSpecified;

        private TWybor1 fpField;

        private bool fpFieldSpecified;

        private TWybor1 tpField;

        private bool tpFieldSpecified;

        private System.Collections.Generic.List<TKluczWartosc> dodatkowyOpisField;

        private bool dodatkowyOpisFieldSpecified;

        private System.Collections.Generic.List<FakturaFAFakturaZaliczkowa> fakturaZaliczkowaField;

        private bool fakturaZaliczkowaFieldSpecified;

        private TWybor1 zwrotAkcyzyField;

        private bool zwrotAkcyzyFieldSpecified;

        private System.Collections.Generic.List<FakturaFAFaWiersz> faWierszField;

        private bool faWierszFieldSpecified;

        private FakturaFARozliczenie rozliczenieField;

        private bool rozliczenieFieldSpecified;

        private FakturaFAPlatnosc platnoscField;

        private bool platnoscFieldSpecified;

        private FakturaFAWarunkiTransakcji warunkiTransakcjiField;

        private bool warunkiTransakcjiFieldSpecified;

        private FakturaFAZamowienie zamowienieField;

        private bool zamowienieFieldSpecified;


        public FakturaFA()
        {
            Adnotacje = new FakturaFAAdnotacje();
        }


        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, TStawkaPodatku stawkaPodatku, int nrWiersza = 0)
        {
            FakturaFAFaWiersz wierszFa = new FakturaFAFaWiersz(qty, jm, cenaNetto, indeksTowarowy, stawkaPodatku, opisWiersza, nrWiersza);

            if (nrWiersza == 0)
                wierszFa.NrWierszaFa = String.Format("{0}", FaWiersz.Count + 1);

            FaWiersz.Add(wierszFa);
            FaWierszSpecified = true;
            AutoUpdateFaValue(wierszFa);
        }



        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, string stawkaPodatku, int nrWiersza = 0)
        {
            var str = Extensions.ValueSetters.EnumValueTranslated(typeof(TStawkaPodatku), stawkaPodatku);

            if (!String.IsNullOrEmpty(str))
            {
                var stawkaEnum = (TStawkaPodatku)Enum.Parse(typeof(TStawkaPodatku), str);
                AddWiersz(qty, jm, cenaNetto, indeksTowarowy, opisWiersza, stawkaEnum, nrWiersza);
            }
            else
            {
                throw new Exception($"Błąd wyszukiwania TStawkaPodatku dla tekstu \"{stawkaPodatku}\"");
            }
        }


        /// <summary>
        /// Dodaktowe opisy dla doowlnej kombinacji klucz-wartość
        /// </summary>
        /// <param name="klucz"></param>
        /// <param name="wartosc"></param>
        public void DodatkowyOpisAdd(string klucz, string wartosc)
        {
            DodatkowyOpis.Add(new TKluczWartosc { Klucz = klucz, Wartosc = wartosc });
        }


        public int DodatkowyOpisCount()
        {
            return DodatkowyOpis?.Count ?? 0;
        }


        public TKluczWartosc DodatkowyOpisGet(int index)
        {
            if (DodatkowyOpis != null && index >= 0 && index < DodatkowyOpis.Count)
                return DodatkowyOpis[index];
            else
                return null;
        }


        private void AutoUpdateFaValue(FakturaFAFaWiersz wiersz)
        {
            switch (wiersz.P_12)
            {
                case TStawkaPodatku.Item23:
                case TStawkaPodatku.Item22:
                    P_13_1 += wiersz.P_11;
                    P_14_1 += decimal.Round((wiersz.TaxRate() / 100 * wiersz.P_11), 2);
                    break;
                case TStawkaPodatku.Item8:
                case TStawkaPodatku.Item7:
                    P_13_2 += wiersz.P_11;
                    P_14_2 += decimal.Round((wiersz.TaxRate() / 100 * wiersz.P_11), 2);
                    break;
                case TStawkaPodatku.Item5:
                case TStawkaPodatku.Item4:
                    P_13_3 += wiersz.P_11;
                    P_14_3 += decimal.Round((wiersz.TaxRate() / 100 * wiersz.P_11), 2);
                    break;
                case TStawkaPodatku.Item0:
                    if (isExport())
                        P_13_6_3 += wiersz.P_11;
                    else if (isWNT())
                        P_13_6_2 += wiersz.P_11;
                    else
                        P_13_6_1 += wiersz.P_11;
                    break;
                case TStawkaPodatku.zw:
                    P_13_7 += wiersz.P_11;
                    break;
                case TStawkaPodatku.oo:
                    P_13_10 += wiersz.P_11;
                    break;
            }

            P_15 = P_13_1 + P_13_2 + P_13_3 + P_13_6_1 + P_13_6_2 + P_13_6_3 + P_13_7 + P_13_10 + P_14_1 + P_14_2 + P_14_3;
        }


        private bool isExport()
        {
            return false;
        }


        private bool isWNT()
        {
            return false;
        }



        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_1MSpecified
        {
            get
            {
                return this.p_1MFieldSpecified;
            }
            set
            {
                this.p_1MFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WZSpecified
        {
            get
            {
                return this.wzFieldSpecified;
            }
            set
            {
                this.wzFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_1Specified
        {
            get
            {
                return this.p_13_1FieldSpecified;
            }
            set
            {
                this.p_13_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_1Specified
        {
            get
            {
                return this.p_14_1FieldSpecified;
            }
            set
            {
                this.p_14_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_2Specified
        {
            get
            {
                return this.p_13_2FieldSpecified;
            }
            set
            {
                this.p_13_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_2Specified
        {
            get
            {
                return this.p_14_2FieldSpecified;
            }
            set
            {
                this.p_14_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_3Specified
        {
            get
            {
                return this.p_13_3FieldSpecified;
            }
            set
            {
                this.p_13_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_3Specified
        {
            get
            {
                return this.p_14_3FieldSpecified;
            }
            set
            {
                this.p_14_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_4Specified
        {
            get
            {
                return this.p_13_4FieldSpecified;
            }
            set
            {
                this.p_13_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_4Specified
        {
            get
            {
                return this.p_14_4FieldSpecified;
            }
            set
            {
                this.p_14_4FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_5Specified
        {
            get
            {
                return this.p_13_5FieldSpecified;
            }
            set
            {
                this.p_13_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_15ZKSpecified
        {
            get
            {
                return this.p_15ZKFieldSpecified;
            }
            set
            {
                this.p_15ZKFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZaliczkaCzesciowaSpecified
        {
            get
            {
                return this.zaliczkaCzesciowaFieldSpecified;
            }
            set
            {
                this.zaliczkaCzesciowaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DodatkowyOpisSpecified
        {
            get
            {
                return this.dodatkowyOpisFieldSpecified;
            }
            set
            {
                this.dodatkowyOpisFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FakturaZaliczkowaSpecified
        {
            get
            {
                return this.fakturaZaliczkowaFieldSpecified;
            }
            set
            {
                this.fakturaZaliczkowaFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FaWierszSpecified
        {
            get
            {
                return this.faWierszFieldSpecified;
            }
            set
            {
                this.faWierszFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool RozliczenieSpecified
        {
            get
            {
                return this.rozliczenieFieldSpecified;
            }
            set
            {
                this.rozliczenieFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PlatnoscSpecified
        {
            get
            {
                return this.platnoscFieldSpecified;
            }
            set
            {
                this.platnoscFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool WarunkiTransakcjiSpecified
        {
            get
            {
                return this.warunkiTransakcjiFieldSpecified;
            }
            set
            {
                this.warunkiTransakcjiFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZamowienieSpecified
        {
            get
            {
                return this.zamowienieFieldSpecified;
            }
            set
            {
                this.zamowienieFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Trzyliterowy kod waluty (ISO 4217)")]
        public TKodWaluty KodWaluty
        {
            get
            {
                return this.kodWalutyField;
            }
            set
            {
                this.kodWalutyField = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Data wystawienia, z zastrzeżeniem art. 106na ust. 1 ustawy")]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public System.DateTime P_1
        {
            get
            {
                return this.p_1Field;
            }
            set
            {
                this.p_1Field = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Miejsce wystawienia faktury")]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string P_1M
        {
            get
            {
                return this.p_1MField;
            }
            set
            {
                this.p_1MField = value;
                this.p_1MFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kolejny numer faktury, nadany w ramach jednej lub więcej serii, który w sposób jednoznaczny identyfikuje fakturę")]
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string P_2
        {
            get
            {
                return this.p_2Field;
            }
            set
            {
                this.p_2Field = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Numery dokumentów magazynowych WZ (wydanie na zewnątrz) związane z fakturą")]
        [System.Xml.Serialization.XmlElementAttribute("WZ", DataType = "token")]
        public System.Collections.Generic.List<string> WZ
        {
            get
            {
                if (this.wzField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.wzField = new System.Collections.Generic.List<string>();
                return this.wzField;
            }
            set
            {
                this.wzField = value;
                this.wzFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("OkresFa", typeof(FakturaFAOkresFa))]
        [System.Xml.Serialization.XmlElementAttribute("P_6", typeof(System.DateTime), DataType = "date")]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży netto ze stawką podstawową - aktualnie 23% albo 22%. W przypadku faktur zaliczkowych, kwota zaliczki netto. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_1
        {
            get
            {
                return this.p_13_1Field;
            }
            set
            {
                this.p_13_1Field = value;
                this.p_13_1FieldSpecified = true;
                this.p_14_1FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota podatku od sumy wartości sprzedaży netto objętej stawką podstawową - aktualnie 23% albo 22%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_1
        {
            get
            {
                return this.p_14_1Field;
            }
            set
            {
                this.p_14_1Field = value;
                this.p_14_1FieldSpecified = true;
                this.p_13_1FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("W przypadku gdy faktura jest wystawiona w walucie obcej, kwota podatku od sumy wartości sprzedaży netto objętej stawką podstawową, przeliczona zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy - aktualnie 23% albo 22%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_1W
        {
            get
            {
                return this.p_14_1WField;
            }
            set
            {
                this.p_14_1WField = value;
                this.p_14_1WFieldSpecified = true;
                this.p_13_1FieldSpecified = true;
                this.p_14_1FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_1WSpecified
        {
            get
            {
                return this.p_14_1WFieldSpecified;
            }
            set
            {
                this.p_14_1WFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży netto objętej stawką obniżoną pierwszą - aktualnie 8 % albo 7%. W przypadku faktur zaliczkowych, kwota zaliczki netto. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_2
        {
            get
            {
                return this.p_13_2Field;
            }
            set
            {
                this.p_13_2Field = value;
                this.p_13_2FieldSpecified = true;
                this.p_14_2FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota podatku od sumy wartości sprzedaży netto objętej stawką obniżoną pierwszą - aktualnie 8% albo 7%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_2
        {
            get
            {
                return this.p_14_2Field;
            }
            set
            {
                this.p_14_2Field = value;
                this.p_14_2FieldSpecified = true;
                this.p_13_2FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("W przypadku gdy faktura jest wystawiona w walucie obcej, kwota podatku od sumy wartości sprzedaży netto objętej stawką obniżoną, przeliczona zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy - aktualnie 8% albo 7%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_2W
        {
            get
            {
                return this.p_14_2WField;
            }
            set
            {
                this.p_14_2WField = value;
                this.p_14_2WFieldSpecified = true;
                this.p_13_2FieldSpecified = true;
                this.p_14_2FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_2WSpecified
        {
            get
            {
                return this.p_14_2WFieldSpecified;
            }
            set
            {
                this.p_14_2WFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży netto objętej stawką obniżoną drugą - aktualnie 5%. W przypadku faktur zaliczkowych, kwota zaliczki netto. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_3
        {
            get
            {
                return this.p_13_3Field;
            }
            set
            {
                this.p_13_3Field = value;
                this.p_13_3FieldSpecified = true;
                this.p_14_3FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota podatku od sumy wartości sprzedaży netto objętej stawką obniżoną drugą - aktualnie 5%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_3
        {
            get
            {
                return this.p_14_3Field;
            }
            set
            {
                this.p_14_3Field = value;
                this.p_14_3FieldSpecified = true;
                this.p_13_3FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("W przypadku gdy faktura jest wystawiona w walucie obcej, kwota podatku od sumy wartości sprzedaży netto objętej stawką obniżoną drugą, przeliczona zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy - aktualnie 5%. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_3W
        {
            get
            {
                return this.p_14_3WField;
            }
            set
            {
                this.p_14_3WField = value;
                this.p_14_3WFieldSpecified = true;
                this.p_13_3FieldSpecified = true;
                this.p_14_3FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_3WSpecified
        {
            get
            {
                return this.p_14_3WFieldSpecified;
            }
            set
            {
                this.p_14_3WFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży netto objętej ryczałtem dla taksówek osobowych. W przypadku faktur zaliczkowych, kwota zaliczki netto. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_4
        {
            get
            {
                return this.p_13_4Field;
            }
            set
            {
                this.p_13_4Field = value;
                this.p_13_4FieldSpecified = true;
                this.p_14_4FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota podatku od sumy wartości sprzedaży netto w przypadku ryczałtu dla taksówek osobowych. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_4
        {
            get
            {
                return this.p_14_4Field;
            }
            set
            {
                this.p_14_4Field = value;
                this.p_14_4FieldSpecified = true;
                this.p_13_4FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("W przypadku gdy faktura jest wystawiona w walucie obcej, kwota podatku ryczałtu dla taksówek osobowych, przeliczona zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_4W
        {
            get
            {
                return this.p_14_4WField;
            }
            set
            {
                this.p_14_4WField = value;
                this.p_14_4WFieldSpecified = true;
                this.p_13_4FieldSpecified = true;
                this.p_14_4FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_4WSpecified
        {
            get
            {
                return this.p_14_4WFieldSpecified;
            }
            set
            {
                this.p_14_4WFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży netto w przypadku procedury szczególnej, o której mowa w dziale XII w rozdziale 6a ustawy. W przypadku faktur zaliczkowych, kwota zaliczki netto. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_5
        {
            get
            {
                return this.p_13_5Field;
            }
            set
            {
                this.p_13_5Field = value;
                this.p_13_5FieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota podatku od wartości dodanej w przypadku procedury szczególnej, o której mowa w dziale XII w rozdziale 6a ustawy. W przypadku faktur zaliczkowych, kwota podatku wyliczona według wzoru, o którym mowa w art. 106f ust. 1 pkt 3 ustawy. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_14_5
        {
            get
            {
                return this.p_14_5Field;
            }
            set
            {
                this.p_14_5Field = value;
                this.p_14_5FieldSpecified = true;
                this.p_13_5FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_14_5Specified
        {
            get
            {
                return this.p_14_5FieldSpecified;
            }
            set
            {
                this.p_14_5FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży objętej stawką 0% z wyłączeniem wewnątrzwspólnotowej dostawy towarów i eksportu. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_6_1
        {
            get
            {
                return this.p_13_6_1Field;
            }
            set
            {
                this.p_13_6_1Field = value;
                this.p_13_6_1FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_6_1Specified
        {
            get
            {
                return this.p_13_6_1FieldSpecified;
            }
            set
            {
                this.p_13_6_1FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży objętej stawką 0% w przypadku wewnątrzwspólnotowej dostawy towarów. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_6_2
        {
            get
            {
                return this.p_13_6_2Field;
            }
            set
            {
                this.p_13_6_2Field = value;
                this.p_13_6_2FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_6_2Specified
        {
            get
            {
                return this.p_13_6_2FieldSpecified;
            }
            set
            {
                this.p_13_6_2FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży objętej stawką 0% w przypadku eksportu. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_6_3
        {
            get
            {
                return this.p_13_6_3Field;
            }
            set
            {
                this.p_13_6_3Field = value;
                this.p_13_6_3FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_6_3Specified
        {
            get
            {
                return this.p_13_6_3FieldSpecified;
            }
            set
            {
                this.p_13_6_3FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży zwolnionej od podatku. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy wartości sprzedaży")]
        public decimal P_13_7
        {
            get
            {
                return this.p_13_7Field;
            }
            set
            {
                this.p_13_7Field = value;
                this.p_13_7FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_7Specified
        {
            get
            {
                return this.p_13_7FieldSpecified;
            }
            set
            {
                this.p_13_7FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży w przypadku dostawy towarów oraz świadczenia usług poza terytorium kraju, z wyłączeniem kwot wykazanych w polach P_13_5 i P_13_9. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy wartości sprzedaży")]
        public decimal P_13_8
        {
            get
            {
                return this.p_13_8Field;
            }
            set
            {
                this.p_13_8Field = value;
                this.p_13_8FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_8Specified
        {
            get
            {
                return this.p_13_8FieldSpecified;
            }
            set
            {
                this.p_13_8FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości świadczenia usług, o których mowa w art. 100 ust. 1 pkt 4 ustawy. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy wartości sprzedaży")]
        public decimal P_13_9
        {
            get
            {
                return this.p_13_9Field;
            }
            set
            {
                this.p_13_9Field = value;
                this.p_13_9FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_9Specified
        {
            get
            {
                return this.p_13_9FieldSpecified;
            }
            set
            {
                this.p_13_9FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży w procedurze odwrotnego obciążenia, dla której podatnikiem jest nabywca zgodnie z art. 17 ust. 1 pkt 7 i 8 ustawy oraz innych przypadków odwrotnego obciążenia występujących w obrocie krajowym. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy, o której mowa w art. 106j ust. 2 pkt 5 ustawy")]
        public decimal P_13_10
        {
            get
            {
                return this.p_13_10Field;
            }
            set
            {
                this.p_13_10Field = value;
                this.p_13_10FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_10Specified
        {
            get
            {
                return this.p_13_10FieldSpecified;
            }
            set
            {
                this.p_13_10FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Suma wartości sprzedaży w procedurze marży, o której mowa w art. 119 i art. 120 ustawy. W przypadku faktur zaliczkowych, kwota zaliczki. W przypadku faktur korygujących, kwota różnicy wartości sprzedaży")]
        public decimal P_13_11
        {
            get
            {
                return this.p_13_11Field;
            }
            set
            {
                this.p_13_11Field = value;
                this.p_13_11FieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool P_13_11Specified
        {
            get
            {
                return this.p_13_11FieldSpecified;
            }
            set
            {
                this.p_13_11FieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Kwota należności ogółem. W przypadku faktur zaliczkowych kwota zapłaty dokumentowana fakturą. W przypadku faktur, o których mowa w art. 106f ust. 3 ustawy kwota pozostała do zapłaty. W przypadku faktur korygujących korekta kwoty wynikającej z faktury korygowanej. W przypadku, o którym mowa w art. 106j ust. 3 ustawy korekta kwot wynikających z faktur korygowanych")]
        public decimal P_15
        {
            get
            {
                return this.p_15Field;
            }
            set
            {
                this.p_15Field = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których mowa w przepisach Działu VI ustawy na fakturach, o których mowa w art. 106b ust. 1 pkt 4 ustawy")]
        public decimal KursWalutyZ
        {
            get
            {
                return this.kursWalutyZField;
            }
            set
            {
                this.kursWalutyZField = value;
                this.kursWalutyZFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KursWalutyZSpecified
        {
            get
            {
                return this.kursWalutyZFieldSpecified;
            }
            set
            {
                this.kursWalutyZFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdnotacjeSpecified { get; set; }

        /// <remarks/>
        [HelpInfo("Inne adnotacje na fakturze")]
        public FakturaFAAdnotacje Adnotacje
        {
            get
            {
                if (this.adnotacjeField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.adnotacjeField = new FakturaFAAdnotacje();
                return this.adnotacjeField;
            }
            set
            {
                this.adnotacjeField = value;
                this.AdnotacjeSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Rodzaj faktury")]
        public TRodzajFaktury RodzajFaktury
        {
            get
            {
                return this.rodzajFakturyField;
            }
            set
            {
                this.rodzajFakturyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string PrzyczynaKorekty
        {
            get
            {
                return this.przyczynaKorektyField;
            }
            set
            {
                this.przyczynaKorektyField = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Typ skutku korekty w ewidencji dla podatku od towarów i usług")]
        public TTypKorekty TypKorekty
        {
            get
            {
                return this.typKorektyField;
            }
            set
            {
                this.typKorektyField = value;
                this.typKorektyFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypKorektySpecified
        {
            get
            {
                return this.typKorektyFieldSpecified;
            }
            set
            {
                this.typKorektyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("DaneFaKorygowanej")]
        public System.Collections.Generic.List<FakturaFADaneFaKorygowanej> DaneFaKorygowanej
        {
            get
            {
                if (this.daneFaKorygowanejField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.daneFaKorygowanejField = new System.Collections.Generic.List<FakturaFADaneFaKorygowanej>();
                return this.daneFaKorygowanejField;
            }
            set
            {
                this.daneFaKorygowanejField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string OkresFaKorygowanej
        {
            get
            {
                return this.okresFaKorygowanejField;
            }
            set
            {
                this.okresFaKorygowanejField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        public string NrFaKorygowany
        {
            get
            {
                return this.nrFaKorygowanyField;
            }
            set
            {
                this.nrFaKorygowanyField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Podmiot1KSpecified { get; set; }

        /// <remarks/>
        public FakturaFAPodmiot1K Podmiot1K
        {
            get
            {
                if (this.podmiot1KField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.podmiot1KField = new FakturaFAPodmiot1K();
                return this.podmiot1KField;
            }
            set
            {
                this.podmiot1KField = value;
                this.Podmiot1KSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Podmiot2K")]
        public System.Collections.Generic.List<FakturaFAPodmiot2K> Podmiot2K
        {
            get
            {
                if (this.podmiot2KField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.podmiot2KField = new System.Collections.Generic.List<FakturaFAPodmiot2K>();
                return this.podmiot2KField;
            }
            set
            {
                this.podmiot2KField = value;
            }
        }

        /// <remarks/>
        [HelpInfo("W przypadku korekt faktur zaliczkowych, kwota zapłaty przed korektą. W przypadku korekt faktur, o których mowa w art. 106f ust. 3 ustawy, kwota pozostała do zapłaty przed korektą")]
        public decimal P_15ZK
        {
            get
            {
                return this.p_15ZKField;
            }
            set
            {
                this.p_15ZKField = value;
                this.p_15ZKFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Kurs waluty stosowany do wyliczenia kwoty podatku w przypadkach, o których mowa w Dziale VI ustawy przed korektą")]
        public decimal KursWalutyZK
        {
            get
            {
                return this.kursWalutyZKField;
            }
            set
            {
                this.kursWalutyZKField = value;
                this.kursWalutyZKFieldSpecified = true;
                this.p_15ZKFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool KursWalutyZKSpecified
        {
            get
            {
                return this.kursWalutyZKFieldSpecified;
            }
            set
            {
                this.kursWalutyZKFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Dane dla przypadków faktur dokumentujących otrzymanie więcej niż jednej płatności, o której mowa w art. 106b ust. 1 pkt 4 ustawy. W przypadku, gdy faktura, o której mowa w art. 106f ust. 3 ustawy dokumentuje jednocześnie otrzymanie części zapłaty przed dokonaniem czynności, różnica kwoty w polu P_15 i sumy poszczególnych pól P_15Z stanowi kwotę pozostałą ponad płatności otrzymane przed wykonaniem czynności udokumentowanej fakturą")]
        [System.Xml.Serialization.XmlElementAttribute("ZaliczkaCzesciowa")]
        public System.Collections.Generic.List<FakturaFAZaliczkaCzesciowa> ZaliczkaCzesciowa
        {
            get
            {
                if (this.zaliczkaCzesciowaField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.zaliczkaCzesciowaField = new System.Collections.Generic.List<FakturaFAZaliczkaCzesciowa>();
                return this.zaliczkaCzesciowaField;
            }
            set
            {
                this.zaliczkaCzesciowaField = value;
                this.zaliczkaCzesciowaFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Faktura, o której mowa w art. 109 ust. 3d ustawy")]
        public TWybor1 FP
        {
            get
            {
                return this.fpField;
            }
            set
            {
                this.fpField = value;
                this.fpFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FPSpecified
        {
            get
            {
                return this.fpFieldSpecified;
            }
            set
            {
                this.fpFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Istniejące powiązania między nabywcą a dokonującym dostawy towarów lub usługodawcą, zgodnie z § 10 ust. 4 pkt 3, z zastrzeżeniem ust. 4b rozporządzenia w sprawie szczegółowego zakresu danych zawartych w deklaracjach podatkowych i w ewidencji w zakresie podatku od towarów i usług")]
        public TWybor1 TP
        {
            get
            {
                return this.tpField;
            }
            set
            {
                this.tpField = value;
                this.tpFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TPSpecified
        {
            get
            {
                return this.tpFieldSpecified;
            }
            set
            {
                this.tpFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Pola przeznaczone dla wykazywania dodatkowych danych na fakturze, w tym wymaganych przepisami prawa, dla których nie przewidziano innych pól/elementów")]
        [System.Xml.Serialization.XmlElementAttribute("DodatkowyOpis")]
        public System.Collections.Generic.List<TKluczWartosc> DodatkowyOpis
        {
            get
            {
                if (this.dodatkowyOpisField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.dodatkowyOpisField = new System.Collections.Generic.List<TKluczWartosc>();
                    this.dodatkowyOpisFieldSpecified = true;
                }
                return this.dodatkowyOpisField;
            }
            set
            {
                this.dodatkowyOpisField = value;
                this.dodatkowyOpisFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Numery faktur zaliczkowych lub ich numery KSeF, jeśli zostały wystawione z użyciem KSeF")]
        [System.Xml.Serialization.XmlElementAttribute("FakturaZaliczkowa")]
        public System.Collections.Generic.List<FakturaFAFakturaZaliczkowa> FakturaZaliczkowa
        {
            get
            {
                if (this.fakturaZaliczkowaField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.fakturaZaliczkowaField = new System.Collections.Generic.List<FakturaFAFakturaZaliczkowa>();
                return this.fakturaZaliczkowaField;
            }
            set
            {
                this.fakturaZaliczkowaField = value;
                this.fakturaZaliczkowaFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Informacja dodatkowa niezbędna dla rolników ubiegających się o zwrot podatku akcyzowego zawartego w cenie oleju napędowego")]
        public TWybor1 ZwrotAkcyzy
        {
            get
            {
                return this.zwrotAkcyzyField;
            }
            set
            {
                this.zwrotAkcyzyField = value;
                this.zwrotAkcyzyFieldSpecified = true;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZwrotAkcyzySpecified
        {
            get
            {
                return this.zwrotAkcyzyFieldSpecified;
            }
            set
            {
                this.zwrotAkcyzyFieldSpecified = value;
            }
        }

        /// <remarks/>
        [HelpInfo("Szczegółowe pozycje faktury w walucie, w której wystawiono fakturę - węzeł opcjonalny dla faktury zaliczkowej, faktury korygującej fakturę zaliczkową, oraz faktur korygujących dotyczących wszystkich dostaw towarów lub usług dokonanych lub świadczonych w danym okresie, o których mowa w art. 106j ust. 3 ustawy, dla których należy podać dane dotyczące opustu lub obniżki w podziale na stawki podatku i procedury w części Fa. W przypadku faktur korygujących, o których mowa w art. 106j ust. 3 ustawy, gdy opust lub obniżka ceny odnosi się do części dostaw towarów lub usług dokonanych lub świadczonych w danym okresie w części FaWiersz należy podać nazwy (rodzaje) towarów lub usług objętych korektą. W przypadku faktur, o których mowa w art. 106f ust. 3 ustawy, należy wykazać pełne wartości zamówienia lub umowy. W przypadku faktur korygujących pozycje faktury (w tym faktur korygujących faktury, o których mowa w art. 106f ust. 3 ustawy, jeśli korekta dotyczy wartości zamówienia), należy wykazać różnice wynikające z korekty poszczególnych pozycji lub dane pozycji korygowanych w stanie przed korektą i po korekcie jako osobne wiersze. W przypadku faktur korygujących faktury, o których mowa w art. 106f ust. 3 ustawy, jeśli korekta nie dotyczy wartości zamówienia i jednocześnie zmienia wysokość podstawy opodatkowania lub podatku, należy wprowadzić zapis wg stanu przed korektą i zapis w stanie po korekcie w celu potwierdzenia braku zmiany wartości danej pozycji faktury")]
        [System.Xml.Serialization.XmlElementAttribute("FaWiersz")]
        public System.Collections.Generic.List<FakturaFAFaWiersz> FaWiersz
        {
            get
            {
                if (this.faWierszField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.faWierszField = new System.Collections.Generic.List<FakturaFAFaWiersz>();
                return this.faWierszField;
            }
            set
            {
                this.faWierszField = value;
                this.faWierszFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Dodatkowe rozliczenia na fakturze")]
        public FakturaFARozliczenie Rozliczenie
        {
            get
            {
                if (this.rozliczenieField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.rozliczenieField = new FakturaFARozliczenie();
                return this.rozliczenieField;
            }
            set
            {
                this.rozliczenieField = value;
                this.rozliczenieFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Warunki płatności")]
        public FakturaFAPlatnosc Platnosc
        {
            get
            {
                if (this.platnoscField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.platnoscField = new FakturaFAPlatnosc();
                    this.platnoscFieldSpecified = true;
                }
                return this.platnoscField;
            }
            set
            {
                this.platnoscField = value;
                this.platnoscFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Warunki transakcji, o ile występują")]
        public FakturaFAWarunkiTransakcji WarunkiTransakcji
        {
            get
            {
                if (this.warunkiTransakcjiField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.warunkiTransakcjiField = new FakturaFAWarunkiTransakcji();
                return this.warunkiTransakcjiField;
            }
            set
            {
                this.warunkiTransakcjiField = value;
                this.warunkiTransakcjiFieldSpecified = true;
            }
        }

        /// <remarks/>
        [HelpInfo("Zamówienie lub umowa, o których mowa w art. 106f ust. 1 pkt 4 ustawy (dla faktur zaliczkowych) w walucie, w której wystawiono fakturę zaliczkową. W przypadku faktury korygującej fakturę zaliczkową należy wykazać różnice wynikające z korekty poszczególnych pozycji zamówienia lub umowy lub dane pozycji korygowanych w stanie przed korektą i po korekcie jako osobne wiersze, jeśli korekta dotyczy wartości zamówienia lub umowy. W przypadku faktur korygujących faktury zaliczkowe, jeśli korekta nie dotyczy wartości zamówienia lub umowy i jednocześnie zmienia wysokość podstawy opodatkowania lub podatku, należy wprowadzić zapis wg stanu przed korektą i zapis w stanie po korekcie w celu potwierdzenia braku zmiany wartości danej pozycji")]
        public FakturaFAZamowienie Zamowienie
        {
            get
            {
                if (this.zamowienieField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                    this.zamowienieField = new FakturaFAZamowienie();
                return this.zamowienieField;
            }
            set
            {
                this.zamowienieField = value;
                this.zamowienieFieldSpecified = true;
            }
        }

        public bool Validate(List<string> errorLogger)
        {
            var fields = new List<string>() { "P_1", "P_1M", "P_2", "WZ", "P_13_1", "P_14_1", "P_14_1W", "P_13_2", "P_14_2", "P_14_2W", "P_13_3", "P_14_3", "P_14_3W", "P_13_4", "P_14_4", "P_14_4W", "P_13_5", "P_14_5", "P_13_6_1", "P_13_6_2", "P_13_6_3", "P_13_7", "P_13_8", "P_13_9", "P_13_10", "P_13_11", "P_15", "KursWalutyZ", "RodzajFaktury", "P_15ZK", "KursWalutyZK" };
            return ValidationHelper.KSeFObjectValidate(this, fields, errorLogger);
        }


        bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            var result = true;

            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
                return true;

            switch (fieldName)
            {
                case "P_1":
                    result = P_1 >= DateTime.Parse("2006-01-01") && P_1 <= DateTime.Parse("2050-01-01") && (ValidationHelper.MatchXsdPattern(P_1.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture), @"((\d{4})-(\d{2})-(\d{2}))"));
                    errorMessage = @"Wartość pola [FakturaFA].[P_1] powinna być z zakresu od 2006-01-01 do 2050-01-01  i zgodna ze wzorcem ((\d{4})-(\d{2})-(\d{2}))";
                    break;
                case "P_1M":
                    result = P_1M != null && P_1M.Length >= 1 && P_1M.Length <= 256;
                    errorMessage = @"Długość pola [FakturaFA].[P_1M] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "P_2":
                    result = P_2 != null && P_2.Length >= 1 && P_2.Length <= 256;
                    errorMessage = @"Długość pola [FakturaFA].[P_2] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "WZ":
                    result = WZ != null && !WZ.Any(wz => wz.Length < 1 || wz.Length > 256);
                    errorMessage = @"Długość pola [FakturaFA].[WZ] powinna być z zakresu od 1 do 256 znaków";
                    break;
                case "P_13_1":
                    result = ValidationHelper.MatchXsdPattern(P_13_1.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_1] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_1":
                    result = ValidationHelper.MatchXsdPattern(P_14_1.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_1] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_1W":
                    result = ValidationHelper.MatchXsdPattern(P_14_1W.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_1W] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_2":
                    result = ValidationHelper.MatchXsdPattern(P_13_2.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_2] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_2":
                    result = ValidationHelper.MatchXsdPattern(P_14_2.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_2] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_2W":
                    result = ValidationHelper.MatchXsdPattern(P_14_2W.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_2W] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_3":
                    result = ValidationHelper.MatchXsdPattern(P_13_3.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_3] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_3":
                    result = ValidationHelper.MatchXsdPattern(P_14_3.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_3] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_3W":
                    result = ValidationHelper.MatchXsdPattern(P_14_3W.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_3W] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_4":
                    result = ValidationHelper.MatchXsdPattern(P_13_4.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_4] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_4":
                    result = ValidationHelper.MatchXsdPattern(P_14_4.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_4] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_4W":
                    result = ValidationHelper.MatchXsdPattern(P_14_4W.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_4W] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_5":
                    result = ValidationHelper.MatchXsdPattern(P_13_5.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_5] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_14_5":
                    result = ValidationHelper.MatchXsdPattern(P_14_5.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_14_5] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_6_1":
                    result = ValidationHelper.MatchXsdPattern(P_13_6_1.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_6_1] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_6_2":
                    result = ValidationHelper.MatchXsdPattern(P_13_6_2.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_6_2] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_6_3":
                    result = ValidationHelper.MatchXsdPattern(P_13_6_3.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_6_3] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_7":
                    result = ValidationHelper.MatchXsdPattern(P_13_7.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_7] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_8":
                    result = ValidationHelper.MatchXsdPattern(P_13_8.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_8] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_9":
                    result = ValidationHelper.MatchXsdPattern(P_13_9.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_9] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_10":
                    result = ValidationHelper.MatchXsdPattern(P_13_10.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_10] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_13_11":
                    result = ValidationHelper.MatchXsdPattern(P_13_11.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_13_11] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "P_15":
                    result = ValidationHelper.MatchXsdPattern(P_15.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_15] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "KursWalutyZ":
                    result = ValidationHelper.MatchXsdPattern(KursWalutyZ.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = @"Wartość pola [FakturaFA].[KursWalutyZ] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,6})?";
                    break;
                case "P_15ZK":
                    result = ValidationHelper.MatchXsdPattern(P_15ZK.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,2})?");
                    errorMessage = @"Wartość pola [FakturaFA].[P_15ZK] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,2})?";
                    break;
                case "KursWalutyZK":
                    result = ValidationHelper.MatchXsdPattern(KursWalutyZK.ToString(), @"-?([1-9]\d{0,15}|0)(\.\d{1,6})?");
                    errorMessage = @"Wartość pola [FakturaFA].[KursWalutyZK] musi być zgodna ze wzorcem zgodna ze wzorcem -?([1-9]\d{0,15}|0)(\.\d{1,6})?";
                    break;
                default:
                    result = true;
                    errorMessage = null;
                    break;
            }

            return result;
        }
    }
}
