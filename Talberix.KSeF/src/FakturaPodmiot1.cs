using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    /// <summary>
    /// Dane podatnika. Imię i nazwisko lub nazwa sprzedawcy towarów lub usług
    /// </summary>
    [GeneratedCode("xsd", "4.8.3928.0")]
    [Serializable]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://crd.gov.pl/wzor/2025/06/25/13775/")]
    [HelpInfo(@"Dane podatnika. Imię i nazwisko lub nazwa sprzedawcy towarów lub usług")]
    public class FakturaPodmiot1
    {
        /// <param name="errorLogger">Reference to list that will contain validation errors, if any. NOTE: Existing items will not be erased.</param>
        public bool Validate(List<string> errorLogger)
        {
            List<string> fieldsToValidate = new List<string>() { "NrEORI" };
            return ValidationHelper.KSeFObjectValidate(this, fieldsToValidate, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool validationStatus = true;
            errorMessage = null;
            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {
                case "NrEORI": validationStatus = this.NrEORI != null && this.NrEORI.Length >= 1 && this.NrEORI.Length <= 256; errorMessage = "Długość pola [FakturaPodmiot1].[NrEORI] powinna być z zakresu od 1 do 256 znaków"; break;
                default: validationStatus = true; errorMessage = null; break;
            }
            return validationStatus;
        }
        #region Specified fields
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NrEORISpecified { get { return this.nrEORIFieldSpecified; } set { this.nrEORIFieldSpecified = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresKorespSpecified { get { return this.adresKorespFieldSpecified; } set { this.adresKorespFieldSpecified = value; } }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DaneKontaktoweSpecified { get { return this.daneKontaktoweFieldSpecified || (this.daneKontaktoweField != null && this.daneKontaktoweField.Count > 0); } set { this.daneKontaktoweFieldSpecified = value; } }

        #endregion

        #region Fields

        public FakturaPodmiot1()
        {
            this.prefiksPodatnikaField = TKodyKrajowUE.PL;
        }

        TKodyKrajowUE prefiksPodatnikaField;
        bool prefiksPodatnikaFieldSpecified;
        string nrEORIField;
        bool nrEORIFieldSpecified;
        TPodmiot1 daneIdentyfikacyjneField;
        TAdres adresField;
        FakturaPodmiot1AdresKoresp adresKorespField;
        bool adresKorespFieldSpecified;
        List<FakturaPodmiot1DaneKontaktowe> daneKontaktoweField;
        bool daneKontaktoweFieldSpecified;
        TStatusInfoPodatnika statusInfoPodatnikaField;
        bool statusInfoPodatnikaFieldSpecified;
        #endregion

        #region Public Properties

        [HelpInfo(@"Kod (prefiks) podatnika VAT UE dla przypadków określonych w art. 97 ust. 10 pkt 2 i 3 ustawy oraz w przypadku, o którym mowa w art. 136 ust. 1 pkt 3 ustawy")]
        public TKodyKrajowUE PrefiksPodatnika
        {
            get
            {
                return this.prefiksPodatnikaField;
            }
            set
            {
                this.prefiksPodatnikaField = value;
                this.prefiksPodatnikaFieldSpecified = true;
            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrefiksPodatnikaSpecified
        {
            get
            {
                return this.prefiksPodatnikaFieldSpecified;
            }
            set
            {
                this.prefiksPodatnikaFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
        [HelpInfo(@"Numer EORI podatnika (sprzedawcy)")]
        public string NrEORI
        {
            get
            {
                return this.nrEORIField;
            }
            set
            {
                this.nrEORIField = value;
                this.nrEORIFieldSpecified = true;

            }
        }

        [HelpInfo(@"Dane identyfikujące podatnika")]
        public TPodmiot1 DaneIdentyfikacyjne
        {
            get
            {
                return this.daneIdentyfikacyjneField ?? (ValidationOptions.SuspendLazyObjectInitialization ? null : (this.daneIdentyfikacyjneField = new TPodmiot1()));
            }
            set
            {
                this.daneIdentyfikacyjneField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AdresSpecified { get; set; }
        [HelpInfo(@"Adres podatnika")]
        public TAdres Adres
        {
            get
            {
                return this.adresField ?? (ValidationOptions.SuspendLazyObjectInitialization ? null : (this.adresField = new TAdres()));
            }
            set
            {
                this.adresField = value;
                this.AdresSpecified = true;

            }
        }

        [HelpInfo(@"Adres korespondencyjny podatnika")]
        public FakturaPodmiot1AdresKoresp AdresKoresp
        {
            get
            {
                return this.adresKorespField ?? (ValidationOptions.SuspendLazyObjectInitialization ? null : (this.adresKorespField = new FakturaPodmiot1AdresKoresp()));
            }
            set
            {
                this.adresKorespField = value;
                this.adresKorespFieldSpecified = true;

            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DaneKontaktowe")]
        [HelpInfo(@"Dane kontaktowe podatnika")]
        public List<FakturaPodmiot1DaneKontaktowe> DaneKontaktowe
        {
            get
            {
                return this.daneKontaktoweField ?? (ValidationOptions.SuspendLazyObjectInitialization ? null : (this.daneKontaktoweField = new List<FakturaPodmiot1DaneKontaktowe>()));
            }
            set
            {
                this.daneKontaktoweField = value;
                this.daneKontaktoweFieldSpecified = true;

            }
        }

        [HelpInfo(@"Status podatnika")]
        public TStatusInfoPodatnika StatusInfoPodatnika
        {
            get
            {
                return this.statusInfoPodatnikaField;
            }
            set
            {
                this.statusInfoPodatnikaField = value;
                this.statusInfoPodatnikaFieldSpecified = true;

            }
        }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StatusInfoPodatnikaSpecified { get { return this.statusInfoPodatnikaFieldSpecified; } set { this.statusInfoPodatnikaFieldSpecified = value; } }

        #endregion
    }
}
