namespace Talberix.KSeF.FA2
{
    using System.Collections.Generic;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [HelpInfo("Inne adnotacje na fakturze")]
    public class FakturaFAAdnotacje
    {

        private TWybor1_2 p_16Field;

        private TWybor1_2 p_17Field;

        private TWybor1_2 p_18Field;

        private TWybor1_2 p_18AField;

        private FakturaFAAdnotacjeZwolnienie zwolnienieField;

        private FakturaFAAdnotacjeNoweSrodkiTransportu noweSrodkiTransportuField;

        private TWybor1_2 p_23Field;

        private FakturaFAAdnotacjePMarzy pMarzyField;



        public FakturaFAAdnotacje()
        {
            this.P_16 = TWybor1_2.Wybor2;
            this.P_17 = TWybor1_2.Wybor2;
            this.P_18 = TWybor1_2.Wybor2;
            this.P_18A = TWybor1_2.Wybor2;
            this.P_23 = TWybor1_2.Wybor2;
            this.Zwolnienie = new FakturaFAAdnotacjeZwolnienie();
            this.NoweSrodkiTransportu = new FakturaFAAdnotacjeNoweSrodkiTransportu();
            this.PMarzy = new FakturaFAAdnotacjePMarzy();
        }

        /// <summary>
        /// Set to true for the split payment mechanism (P_18A)
        /// </summary>
        [XmlIgnore]
        public bool MPP
        {
            set
            {
                this.P_18A = value ? TWybor1_2.Wybor1 : TWybor1_2.Wybor2;
            }
        }

        /// <summary>
        /// Set to true for reverse charge (P_18)
        /// </summary>
        [XmlIgnore]
        public bool OO
        {
            set
            {
                this.P_18 = value ? TWybor1_2.Wybor1 : TWybor1_2.Wybor2;
            }
        }

        /// <summary>
        /// Set to true for self-billing (P_17)
        /// </summary>
        [XmlIgnore]
        public bool Samofakturowanie
        {
            set
            {
                this.P_17 = value ? TWybor1_2.Wybor1 : TWybor1_2.Wybor2;
            }
        }

        /// <summary>
        /// Set to true for the cash accounting method (P_16)
        /// </summary>
        [XmlIgnore]
        public bool MetodaKasowa
        {
            set
            {
                this.P_16 = value ? TWybor1_2.Wybor1 : TWybor1_2.Wybor2;
            }
        }

        /// <summary>
        /// Set to true for the simplified procedure (P_23)
        /// </summary>
        [XmlIgnore]
        public bool WEUproszczona
        {
            set
            {
                this.P_23 = value ? TWybor1_2.Wybor1 : TWybor1_2.Wybor2;
            }
        }

        /// <summary>
        /// W przypadku dostawy towarów lub świadczenia usług, w odniesieniu do których obowiązek podatkowy powstaje zgodnie z art. 19a ust. 5 pkt 1 lub art. 21 ust. 1 ustawy - wyrazy &quot;metoda kasowa&quot;, należy podać wartość &quot;1&quot;; w przeciwnym przypadku - wartość &quot;2&quot;
        /// </summary>
        [HelpInfo("W przypadku dostawy towarów lub świadczenia usług, w odniesieniu do których obowiązek podatkowy powstaje zgodnie z art. 19a ust. 5 pkt 1 lub art. 21 ust. 1 ustawy - wyrazy \"metoda kasowa\", należy podać wartość \"1\"; w przeciwnym przypadku - wartość \"2\"")]
        public TWybor1_2 P_16
        {
            get
            {
                return this.p_16Field;
            }
            set
            {
                this.p_16Field = value;
            }
        }

        /// <summary>
        /// W przypadku faktur, o których mowa w art. 106d ust. 1 ustawy - wyraz &quot;samofakturowanie&quot;, należy podać wartość &quot;1&quot;; w przeciwnym przypadku - wartość &quot;2&quot;
        /// </summary>
        [HelpInfo("W przypadku faktur, o których mowa w art. 106d ust. 1 ustawy - wyraz \"samofakturowanie\", należy podać wartość \"1\"; w przeciwnym przypadku - wartość \"2\"")]
        public TWybor1_2 P_17
        {
            get
            {
                return this.p_17Field;
            }
            set
            {
                this.p_17Field = value;
            }
        }

        /// <summary>
        /// W przypadku dostawy towarów lub wykonania usługi, dla których obowiązanym do rozliczenia podatku od wartości dodanej lub podatku o podobnym charakterze jest nabywca towaru lub usługi - wyrazy &quot;odwrotne obciążenie&quot;, należy podać wartość &quot;1&quot;, w przeciwnym przypadku - wartość &quot;2&quot;
        /// </summary>
        [HelpInfo("W przypadku dostawy towarów lub wykonania usługi, dla których obowiązanym do rozliczenia podatku od wartości dodanej lub podatku o podobnym charakterze jest nabywca towaru lub usługi - wyrazy \"odwrotne obciążenie\", należy podać wartość \"1\", w przeciwnym przypadku - wartość \"2\"")]
        public TWybor1_2 P_18
        {
            get
            {
                return this.p_18Field;
            }
            set
            {
                this.p_18Field = value;
            }
        }

        /// <summary>
        /// W przypadku faktur, w których kwota należności ogółem przekracza kwotę 15 000 zł lub jej równowartość wyrażoną w walucie obcej, obejmujących dokonaną na rzecz podatnika dostawę towarów lub świadczenie usług, o których mowa w załączniku nr 15 do ustawy - wyrazy &quot;mechanizm podzielonej płatności&quot;, przy czym do przeliczania na złote kwot wyrażonych w walucie obcej stosuje się zasady przeliczania kwot stosowane w celu określenia podstawy opodatkowania; należy podać wartość &quot;1&quot;, w przeciwnym przypadku - wartość &quot;2&quot;
        /// </summary>
        [HelpInfo("W przypadku faktur, w których kwota należności ogółem przekracza kwotę 15 000 zł lub jej równowartość wyrażoną w walucie obcej, obejmujących\r\ndokonaną na rzecz podatnika dostawę towarów lub świadczenie usług, o których mowa w załączniku nr 15 do ustawy - wyrazy \"mechanizm podzielonej płatności\", przy czym do przeliczania na złote kwot wyrażonych w walucie obcej stosuje się zasady przeliczania kwot stosowane w celu określenia podstawy opodatkowania; należy podać wartość \"1\", w przeciwnym przypadku - wartość \"2\"")]
        public TWybor1_2 P_18A
        {
            get
            {
                return this.p_18AField;
            }
            set
            {
                this.p_18AField = value;
            }
        }

        /// <remarks/>
        public FakturaFAAdnotacjeZwolnienie Zwolnienie
        {
            get
            {
                if ((this.zwolnienieField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.zwolnienieField = new FakturaFAAdnotacjeZwolnienie();
                }
                return this.zwolnienieField;
            }
            set
            {
                this.zwolnienieField = value;
            }
        }

        /// <remarks/>
        public FakturaFAAdnotacjeNoweSrodkiTransportu NoweSrodkiTransportu
        {
            get
            {
                if ((this.noweSrodkiTransportuField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.noweSrodkiTransportuField = new FakturaFAAdnotacjeNoweSrodkiTransportu();
                }
                return this.noweSrodkiTransportuField;
            }
            set
            {
                this.noweSrodkiTransportuField = value;
            }
        }

        /// <summary>
        /// W przypadku faktur wystawianych w procedurze uproszczonej przez drugiego w kolejności podatnika, o którym mowa w art. 135 ust. 1 pkt 4 lit. b i c oraz ust. 2, zawierającej adnotację, o której mowa w art. 136 ust. 1 pkt 1 i stwierdzenie, o którym mowa w art. 136 ust. 1 pkt 2 ustawy, należy podać wartość &quot;1&quot;, w przeciwnym przypadku - wartość &quot;2&quot;
        /// </summary>
        [HelpInfo("W przypadku faktur wystawianych w procedurze uproszczonej przez drugiego w kolejności podatnika, o którym mowa w art. 135 ust. 1 pkt 4 lit. b i c oraz ust. 2, zawierającej adnotację, o której mowa w art. 136 ust. 1 pkt 1 i stwierdzenie, o którym mowa w art. 136 ust. 1 pkt 2 ustawy, należy podać wartość \"1\", w przeciwnym przypadku - wartość \"2\"")]
        public TWybor1_2 P_23
        {
            get
            {
                return this.p_23Field;
            }
            set
            {
                this.p_23Field = value;
            }
        }

        /// <remarks/>
        public FakturaFAAdnotacjePMarzy PMarzy
        {
            get
            {
                if ((this.pMarzyField == null && !ValidationOptions.SuspendLazyObjectInitialization))
                {
                    this.pMarzyField = new FakturaFAAdnotacjePMarzy();
                }
                return this.pMarzyField;
            }
            set
            {
                this.pMarzyField = value;
            }
        }

        public bool Validate(List<string> errorLogger)
        {
            var requiredFields = new List<string>() { "Zwolnienie", "NoweSrodkiTransportu", "PMarzy" };

            return ValidationHelper.KSeFObjectValidate(this, requiredFields, errorLogger);
        }

#pragma warning disable 
        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool bValueCorrect = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName,
                ValidationOptions.COMDoNotThrowErrors, errorLogger))
                return true;
            switch (fieldName)
            {
                case "NoweSrodkiTransportu":
                    bValueCorrect = ValidationHelper.HasNotEmptyProperties(this.NoweSrodkiTransportu);
                    errorMessage = "Węzeł " + fieldName + " nie zawiera wartości.";
                    break;
                case "Zwolnienie":
                    bValueCorrect = ValidationHelper.HasNotEmptyProperties(this.Zwolnienie);
                    errorMessage = "Węzeł " + fieldName + " nie zawiera wartości.";
                    break;
                default:
                    bValueCorrect = true;
                    errorMessage = null;
                    break;

            }
            return bValueCorrect;
        }
#pragma warning restore 
    }
}
