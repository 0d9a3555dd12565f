using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Interfaces;
using Talberix.KSeF.Zip;

namespace Talberix.KSeF.FA2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/", IsNullable=false)]
    [HelpInfo("Faktura VAT")]
    public class Faktura : IFaktura
    {
        private TNaglowek naglowekField;

        private FakturaPodmiot1 podmiot1Field;

        private FakturaPodmiot2 podmiot2Field;

        private System.Collections.Generic.List<FakturaPodmiot3> podmiot3Field;

        private bool podmiot3FieldSpecified;

        private FakturaPodmiotUpowazniony podmiotUpowaznionyField;

        private bool podmiotUpowaznionyFieldSpecified;

        private FakturaFA faField;

        private FakturaStopka stopkaField;

        private bool stopkaFieldSpecified;

        public Faktura()
        {
            Naglowek = new TNaglowek();
            Podmiot1 = new FakturaPodmiot1();
        }

        [System.Xml.Serialization.XmlIgnore()]
        public string XmlSource { get; set; }

        private List<string> errorLog;

        [System.Xml.Serialization.XmlIgnore()]
        public System.Collections.Generic.List<string> ErrorLog
        {
            get
            {
                if (errorLog == null)
                {
                    errorLog = new List<string>();
                }
                return errorLog;
            }
        }

        private bool comDoNotThrowErrors = true;

        [System.Xml.Serialization.XmlIgnore()]
        public bool COMDoNotThrowErrors
        {
            get
            {
                return comDoNotThrowErrors;
            }
            set
            {
                comDoNotThrowErrors = value;
            }
        }

        public bool HasErrors()
        {
            return ErrorLog.Any();
        }

        public string[] ErrorLogArray()
        {
            return ErrorLog.ToArray();
        }

        public int ErrorLogLength()
        {
            return ErrorLog.Count();
        }

        public string ErrorLogItem(int index)
        {
            return ErrorLog[index];
        }

        [HelpInfo("Dane podatnika. Imię i nazwisko lub nazwa sprzedawcy towarów lub usług")]
        public FakturaPodmiot1 Podmiot1
        {
            get
            {
                if (this.podmiot1Field == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.podmiot1Field = new FakturaPodmiot1();
                }
                return this.podmiot1Field;
            }
            set
            {
                this.podmiot1Field = value;
            }
        }

        public string ContextVatNum()
        {
            return Podmiot1?.DaneIdentyfikacyjne?.NIP;
        }


        public static Faktura LoadFromXml(string xml)
        {
            var _sd = new SerializeDeserialize<Faktura>();

            var outFakturaFa3 = _sd.DeserializeData(xml);
            
            outFakturaFa3.SetXmlSource(xml);
            
            return outFakturaFa3;
        }

        public static Faktura LoadFromXmlFile(string xmlFilePath)
        {
            return Faktura.LoadFromXml(File.ReadAllText(xmlFilePath));
        }

        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, TStawkaPodatku stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWiersz(qty, jm, cenaNetto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void AddWiersz(decimal qty, string jm, decimal cenaNetto, string indeksTowarowy, string opisWiersza, string stawkaPodatku, int nrWiersza = 0)
        {
            Fa.AddWiersz(qty, jm, cenaNetto, indeksTowarowy, opisWiersza, stawkaPodatku, nrWiersza);
        }

        public void SetXmlSource(string xml)
        {
            XmlSource = xml;
        }

        public string InvoiceId()
        {
            return Fa.P_2.FileNameCleared();
        }



        public Talberix.KSeF.Faktura ConvertToFA3()
        {
            var outInvoice = ObjectCopier.CopyObject(this, typeof(Talberix.KSeF.Faktura)) as Talberix.KSeF.Faktura;

            var testInvoice = new Talberix.KSeF.Faktura();

            outInvoice.Naglowek.KodFormularza = testInvoice.Naglowek.KodFormularza;
            outInvoice.Naglowek.WariantFormularza = testInvoice.Naglowek.WariantFormularza;

            // Pola wyboru FA(2), których nazwy w FA(3) są inne
            if (Fa.Item is DateTime p6)
                outInvoice.Fa.P_6 = p6;
            else if (Fa.Item is FakturaFAOkresFa okresFa)
                outInvoice.Fa.OkresFa = ObjectCopier.CopyObject(okresFa, typeof(Talberix.KSeF.FakturaFAOkresFa)) as Talberix.KSeF.FakturaFAOkresFa;

            for (int i = 0; i < outInvoice.Podmiot3.Count; i++)
            {
                foreach (var item in Podmiot3[i].Items)
                {
                    if (item is TRolaPodmiotu3 rola)
                        outInvoice.Podmiot3[i].Rola = (Talberix.KSeF.TRolaPodmiotu3)rola;
                    else if (item is sbyte rolaInna)
                        outInvoice.Podmiot3[i].RolaInna = rolaInna;
                    else if (item is string opisRoli)
                        outInvoice.Podmiot3[i].OpisRoli = opisRoli;
                }
            }

            var zwolnienie = Fa.Adnotacje.Zwolnienie;
            if (zwolnienie.P_19Specified)
            {
                var zwolnienieFA3 = outInvoice.Fa.Adnotacje.Zwolnienie;
                zwolnienieFA3.ItemsElementName = ZwolnienieChoiceType.P_19;
                if (zwolnienie.P_19ASpecified) zwolnienieFA3.P_19A = zwolnienie.P_19A;
                if (zwolnienie.P_19BSpecified) zwolnienieFA3.P_19B = zwolnienie.P_19B;
                if (zwolnienie.P_19CSpecified) zwolnienieFA3.P_19C = zwolnienie.P_19C;
            }

            return outInvoice;
            
        }

        public string wersjaSchemy()
        {
            return Naglowek?.KodFormularza?.wersjaSchemy;
        }

        public string kodSystemowy()
        {
            return Naglowek?.KodFormularza?.kodSystemowy;
        }

        public string kodFormularza()
        {
            return Naglowek?.KodFormularza?.Value.ToString();
        }

        public string ToXml()
        {
            var _sd = new SerializeDeserialize<Faktura>();

            var outFakturaXml = _sd.SerializeData(this, false, false);

            return outFakturaXml;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool Podmiot3Specified
        {
            get
            {
                return this.podmiot3FieldSpecified;
            }
            set
            {
                this.podmiot3FieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PodmiotUpowaznionySpecified
        {
            get
            {
                return this.podmiotUpowaznionyFieldSpecified;
            }
            set
            {
                this.podmiotUpowaznionyFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool StopkaSpecified
        {
            get
            {
                return this.stopkaFieldSpecified;
            }
            set
            {
                this.stopkaFieldSpecified = value;
            }
        }

        [HelpInfo("Nagłówek")]
        public TNaglowek Naglowek
        {
            get
            {
                if (this.naglowekField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.naglowekField = new TNaglowek();
                }
                return this.naglowekField;
            }
            set
            {
                this.naglowekField = value;
            }
        }

        [HelpInfo("Dane nabywcy")]
        public FakturaPodmiot2 Podmiot2
        {
            get
            {
                if (this.podmiot2Field == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.podmiot2Field = new FakturaPodmiot2();
                }
                return this.podmiot2Field;
            }
            set
            {
                this.podmiot2Field = value;
            }
        }

        [HelpInfo("Dane podmiotu/-ów trzeciego/-ich (innego/-ych niż sprzedawca i nabywca wymieniony w części Podmiot2), związanego/-ych z fakturą")]
        [System.Xml.Serialization.XmlElementAttribute("Podmiot3")]
        public System.Collections.Generic.List<FakturaPodmiot3> Podmiot3
        {
            get
            {
                if (this.podmiot3Field == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.podmiot3Field = new System.Collections.Generic.List<FakturaPodmiot3>();
                }
                return this.podmiot3Field;
            }
            set
            {
                this.podmiot3Field = value;
                this.podmiot3FieldSpecified = true;
            }
        }

        [HelpInfo("Dane podmiotu upoważnionego, związanego z fakturą")]
        public FakturaPodmiotUpowazniony PodmiotUpowazniony
        {
            get
            {
                if (this.podmiotUpowaznionyField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.podmiotUpowaznionyField = new FakturaPodmiotUpowazniony();
                }
                return this.podmiotUpowaznionyField;
            }
            set
            {
                this.podmiotUpowaznionyField = value;
                this.podmiotUpowaznionyFieldSpecified = true;
            }
        }

        [HelpInfo("Na podstawie art. 106a - 106q ustawy. Pola dotyczące wartości sprzedaży i podatku wypełnia się w walucie, w której wystawiono fakturę, z wyjątkiem pól dotyczących podatku przeliczonego zgodnie z przepisami Działu VI w związku z art. 106e ust. 11 ustawy. W przypadku wystawienia faktury korygującej, wypełnia się wszystkie pola wg stanu po korekcie, a pola dotyczące podstaw opodatkowania, podatku oraz należności ogółem wypełnia się poprzez różnicę")]
        public FakturaFA Fa
        {
            get
            {
                if (this.faField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.faField = new FakturaFA();
                }
                return this.faField;
            }
            set
            {
                this.faField = value;
            }
        }

        [HelpInfo("Pozostałe dane na fakturze")]
        public FakturaStopka Stopka
        {
            get
            {
                if (this.stopkaField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.stopkaField = new FakturaStopka();
                }
                return this.stopkaField;
            }
            set
            {
                this.stopkaField = value;
                this.stopkaFieldSpecified = true;
            }
        }

        public bool XsdValidated()
        {
            ValidationOptions.SuspendLazyObjectInitialization = true;
            try
            {
                return ValidationHelper.ValidateDown(this, ErrorLog, true);
            }
            finally
            {
                ValidationOptions.SuspendLazyObjectInitialization = false;
            }
        }

        public bool Validate__MaybeLater()
        {
            return true;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2023/06/29/12648/")]
    [HelpInfo("Nagłówek")]
    public class TNaglowek
    {

        private TNaglowekKodFormularza kodFormularzaField;

        private TNaglowekWariantFormularza wariantFormularzaField;

        private System.DateTime dataWytworzeniaFaField;

        private string systemInfoField;

        private bool systemInfoFieldSpecified;

        public TNaglowek()
        {
            this.wariantFormularzaField = TNaglowekWariantFormularza.Wariant2;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SystemInfoSpecified
        {
            get
            {
                return this.systemInfoFieldSpecified;
            }
            set
            {
                this.systemInfoFieldSpecified = value;
            }
        }

        [HelpInfo("Symbol wzoru formularza")]
        public TNaglowekKodFormularza KodFormularza
        {
            get
            {
                if (this.kodFormularzaField == null && !ValidationOptions.SuspendLazyObjectInitialization)
                {
                    this.kodFormularzaField = new TNaglowekKodFormularza();
                }
                return this.kodFormularzaField;
            }
            set
            {
                this.kodFormularzaField = value;
            }
        }

        public TNaglowekWariantFormularza WariantFormularza
        {
            get
            {
                return this.wariantFormularzaField;
            }
            set
            {
                this.wariantFormularzaField = value;
            }
        }

        [HelpInfo("Data i czas wytworzenia faktury")]
        public System.DateTime DataWytworzeniaFa
        {
            get
            {
                return this.dataWytworzeniaFaField;
            }
            set
            {
                this.dataWytworzeniaFaField = value;
            }
        }

        [HelpInfo("Nazwa systemu teleinformatycznego, z którego korzysta podatnik")]
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string SystemInfo
        {
            get
            {
                return this.systemInfoField;
            }
            set
            {
                this.systemInfoField = value;
                this.systemInfoFieldSpecified = true;
            }
        }

        public bool Validate(List<string> errorLogger)
        {
            var checkFields = new List<string>()
            {"DataWytworzeniaFa"
            ,"SystemInfo"
            };


            return ValidationHelper.KSeFObjectValidate(this, checkFields, errorLogger);
        }

        private bool ValidateField(string fieldName, out string errorMessage, List<string> errorLogger = null)
        {
            bool result = true;
            errorMessage = null;

            if (!ValidationHelper.HasValueSet(this, fieldName, ValidationOptions.COMDoNotThrowErrors, errorLogger))
            {
                return true;
            }

            switch (fieldName)
            {

                case "DataWytworzeniaFa": 
                    result = (DataWytworzeniaFa >= DateTime.Parse("2022-01-01T00:00:00Z") && DataWytworzeniaFa <= DateTime.Parse("2050-01-01T23:59:59Z"));
                    errorMessage = "Wartość pola [TNaglowek].[DataWytworzeniaFa] powinna być z zakresu od 2022-01-01T00:00:00Z do 2050-01-01T23:59:59Z";
                break;
                case "SystemInfo": 
                    result = (SystemInfo != null && SystemInfo.Length >= 1 && SystemInfo.Length <= 256);
                    errorMessage = "Długość pola [TNaglowek].[SystemInfo] powinna być z zakresu od 1 do 256 znaków";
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
