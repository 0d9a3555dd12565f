/*
 * Builds a KSeF Faktura object from a parsed PYRAMID invoice. ConvertToKsefFaktura creates a new
 * Faktura in the shared _faktura field and then fills it in a fixed order: seller, buyer, third
 * parties, header, lines, money and tax summaries, and finally any custom fields. Every private
 * helper reads _invoice and writes into _faktura, so they only work after ConvertToKsefFaktura has
 * created that object, and some rely on earlier steps having run, such as the credit-note check on
 * the header and the split-payment check on the buyer. A missing seller, buyer or header, or a
 * currency or country code that has no matching enum name, stops the conversion with an Exception.
 * Two public flags change how credit-note lines and zero-value lines are written.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using Pyramid2KsefXml.Pyramid;
using Pyramid2KsefXml.Enums;
using Pyramid2KsefXml.Extensions;
using Talberix.KSeF;
using Talberix.KSeF.Core;
using Talberix.KSeF.Invoice;

namespace Pyramid2KsefXml
{
    /// <summary>
    /// Główna klasa odpowiedzialna za konwersję faktury PYRAMID do formatu KSEF.
    /// </summary>
    public class PyramidConverter
    {
        /// <summary>
        /// Faktura PYRAMID do konwersji.
        /// </summary>
        public PyramidInvoice? _invoice;
        /// <summary>
        /// Replaced by a new object on every ConvertToKsefFaktura call and written by all the
        /// private helpers. It is not set by the constructor, so the helpers must not run before a
        /// conversion has started.
        /// </summary>
        private Faktura _faktura;
        /// <summary>
        /// Stays null until SetCustomFields is called, and in that case no custom fields are
        /// applied.
        /// </summary>
        private ObservableCollection<KsefCustomField>? _customFields;

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="PyramidConverter"/> z podaną fakturą.
        /// </summary>
        /// <param name="invoice">Faktura PYRAMID.</param>
        public PyramidConverter(PyramidInvoice? invoice)
        {
            // A null invoice is accepted here but makes ConvertToKsefFaktura throw at the seller
            // lookup.
            _invoice = invoice;
        }

        /// <summary>
        /// Ustawia listę pól niestandardowych do dodania do faktury KSEF.
        /// </summary>
        /// <param name="customFields">Kolekcja pól niestandardowych.</param>
        public void SetCustomFields(ObservableCollection<KsefCustomField> customFields)
        {
            // Only conversions run after this call see these fields. They are applied as the last
            // step of ConvertToKsefFaktura, after all standard data has been written.
            _customFields = customFields;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to transform credit notes to was/is form.
        /// </summary>
        public bool TransformCreditNotesToWasIsForm { get; set; }

        /// <summary>
        /// Gets or sets whether to skip lines whose net and VAT amounts are both 0.
        /// </summary>
        public bool SkipEmptyInvoiceLines { get; set; }

        /// <summary>
        /// Konwertuje fakturę PYRAMID na obiekt faktury KSEF.
        /// </summary>
        /// <returns>Wynikowy obiekt faktury KSEF.</returns>
        public Faktura ConvertToKsefFaktura()
        {
            // Each call starts from a fresh Faktura, so objects returned by earlier calls are not
            // changed by later ones. The creation stamp is the local time of the conversion.
            _faktura = new Faktura
            {
                Naglowek = new TNaglowek { DataWytworzeniaFa = DateTime.Now }
            };

            // Takes the first FTG entry coded SE. A null invoice, a null Ftgs list or no match all
            // reach the throw.
            var seller = _invoice?
                .Ftgs?
                .Where(f => f.CodeEnum == FtgCode.SE)
                .FirstOrDefault()
                ?? throw new Exception("Nie można znaleźć sprzedawcy w danych faktury.");
            // The seller goes first and may already create the payment section when a bank account
            // is present.
            translateSellerData(seller);

            var buyer = _invoice?
                .Ftgs?
                .Where(f => f.CodeEnum == FtgCode.BY)
                .FirstOrDefault()
                ?? throw new Exception("Nie można znaleźć nabywcy w danych faktury.");
            // The buyer must be translated before the header, because the INVEMAIL reference
            // writes into Podmiot2. It must also come before AddInvoiceSummary, whose
            // split-payment check reads the buyer's country and NIP.
            translateBuyerData(buyer);

            // Third parties are compared against the buyer FTG, so this step has to follow the
            // buyer lookup above.
            AddThirdPartyIfExists();

            TranslateInvoiceHeader();

            // Turned off before any line is added, so the totals come from the PYRAMID summary
            // rows written by AddInvoiceSummary and AddTaxesSummary rather than being calculated
            // from the lines.
            _faktura.Fa.AutoCalcInvoiceSummaries = false;

            if (_invoice?.Lines != null)
            {
                // This depends on TranslateInvoiceHeader having run, since only head type "381"
                // sets KOR. Any other type leaves the invoice kind as it was.
                bool isCreditNote = _faktura.Fa.RodzajFaktury == TRodzajFaktury.KOR;
                // The same Bet block is passed to every line so that each line can use its VAT
                // currency rate.
                var bet = _invoice?.Bet;

                foreach (var line in _invoice.Lines)
                {
                    // Ordinary invoices, and credit notes when the flag is off, get one row per
                    // PYRAMID line. A credit note with the flag on gets two rows per line, the
                    // state before correction followed by the state after it.
                    if (!isCreditNote || !TransformCreditNotesToWasIsForm)
                    {
                        AddInvoiceLine(line, bet);
                    }
                    else
                    {
                        // For example, a line with P_11 = -100 becomes a before-correction row
                        // with P_11 = 100, followed by an after-correction row with P_11 = 0.
                        AddInvoiceLine(line, bet, InvoiceLineModifier.TO_BEFORE_CORRECTION);
                        AddInvoiceLine(line, bet, InvoiceLineModifier.TO_AFTER_CORRECTION);
                    }
                }
            }

            // Runs after TranslateInvoiceHeader, so when a Sum block exists its InvCurrency
            // overwrites the currency already taken from Bet.
            AddInvoiceSummary();

            if (!_faktura.Fa.AutoCalcInvoiceSummaries)
            {
                // This writes the per-rate tax base and tax amount fields, which are needed
                // because automatic calculation was turned off above.
                AddTaxesSummary();
            }

            if (_customFields != null)
            {
                // Custom fields go last, after every standard field has been filled, so they see
                // the finished invoice.
                ApplyCustomFields(_customFields);
            }

            return _faktura;
        }
        /// <summary>
        /// Applies custom fields to the invoice.
        /// </summary>
        private void ApplyCustomFields(ObservableCollection<KsefCustomField> customFields)
        {
            // An empty collection, or a call made before any conversion, leaves the invoice
            // unchanged.
            if (customFields == null || customFields.Count == 0 || _faktura == null)
                return;

            foreach (var field in customFields)
            {
                // Fields are applied one at a time in collection order.
                field.ApplyToFaktura(_faktura);
            }
        }

        /// <summary>
        /// Dodaje podsumowanie faktury.
        /// </summary>
        private void AddInvoiceSummary()
        {
            if (_faktura == null)
            {
                throw new Exception("Obiekt faktury jest null. Nie można dodać podsumowania.");
            }

            var invoiceSum = _invoice?.Sum;
            if (invoiceSum != null)
            {

                // The match is against the enum member names. A null or unknown currency string
                // makes TryParse return false, and the conversion then throws instead of leaving
                // the currency unset.
                if (Enum.TryParse(typeof(TKodWaluty), invoiceSum.InvCurrency, out object? currency) == true)
                {
                    _faktura.Fa.KodWaluty = (TKodWaluty)currency;
                }
                else
                {
                    throw new Exception($"Nie można przetłumaczyć kodu waluty '{invoiceSum.InvCurrency}' na typ TKodWaluty.");
                }

                string? moa9Str = invoiceSum.Moa9;
                // P_15 is only set when Moa9 parses as a decimal. Otherwise it keeps whatever
                // value it had before.
                if (moa9Str != null && moa9Str.ToNullDecimal().HasValue)
                {
                    _faktura.Fa.P_15 = invoiceSum.Moa9.ToDecimal();
                }
            }

            var sumTaxes = _invoice?.SumTaxes;
            if (sumTaxes != null)
            {
                decimal total = 0;
                // For example, rows with Moa125 values of 10000 and 6000 add up to 16000. That
                // total reaches the limit, so MPP is set if the buyer has a NIP. A single row of
                // 14999.99 leaves MPP untouched.
                foreach (var sumTax in sumTaxes)
                {
                    total += sumTax.Moa125;
                }
                // The sum is the Moa125 values of all tax rows, the same amounts AddTaxesSummary
                // writes to the tax-base fields. MPP is set only when that sum reaches 15000 and
                // the buyer is identified by a NIP or its identification country is PL.
                if (total >= 15000 && (_faktura?.Podmiot2?.DaneIdentyfikacyjne?.KodKraju == TKodKraju.PL || !string.IsNullOrEmpty(_faktura?.Podmiot2?.DaneIdentyfikacyjne?.NIP)))
                {
                    _faktura.Fa.Adnotacje.MPP = true;
                }
            }
        }

        /// <summary>
        /// Dodaje podsumowanie podatków.
        /// </summary>
        private void AddTaxesSummary()
        {
            // Each summary row is turned into a pair of Fa field names by the same tax mapping
            // that the lines use. Its values are then written into those fields by reflection, so
            // the mapping's field names must exactly match public property names on the Fa object.
            var sumTaxes = _invoice?.SumTaxes;
            if (sumTaxes != null)
            {
                decimal total = 0;
                foreach (var sumTax in sumTaxes)
                {
                    total += sumTax.Moa125;

                    // A temporary PyramidLineTax is built from the summary row so that the summary
                    // and AddInvoiceLine go through the same TranslateTaxCode mapping.
                    Talberix.KSeF.Invoice.KsefInvoiceTaxMappingsInfo taxCodeString = FieldTypeHelper.TranslateTaxCode(new PyramidLineTax { LineTaxRate = sumTax.VatRate, LineTaxCode = sumTax.Code, LineTaxCategory = sumTax.Category }, _faktura);

                    var fakturaFA = _faktura.Fa;
                    if (fakturaFA != null)
                    {
                        Type invoiceType = fakturaFA.GetType();
                        // GetProperty matches the name case-sensitively among public instance
                        // properties. If there is no match, the conversion stops at the throw
                        // below.
                        PropertyInfo propertyInfo = invoiceType.GetProperty(taxCodeString.PolePodstawaPodatku);
                        if (propertyInfo != null)
                        {
                            // SetValue replaces the value and does not add to it. If two summary
                            // rows map to the same field, the later row's amount is the one that
                            // remains. The property type must accept a decimal, or SetValue
                            // throws.
                            propertyInfo.SetValue(fakturaFA, sumTax.Moa125);
                        }
                        else
                        {
                            throw new Exception($"Nie można znaleźć właściwości '{taxCodeString.PolePodstawaPodatku}' w obiekcie FakturaFA.");
                        }

                        // An empty tax-amount field name in the mapping means only the tax base is
                        // written for that rate.
                        if (!string.IsNullOrEmpty(taxCodeString.PoleKwotaPodatku))
                        {
                            propertyInfo = invoiceType.GetProperty(taxCodeString.PoleKwotaPodatku);
                            if (propertyInfo != null)
                            {
                                // Moa124 is written as the tax amount for the rate, next to the
                                // Moa125 base written above.
                                propertyInfo.SetValue(fakturaFA, sumTax.Moa124);
                            }
                            else
                            {
                                throw new Exception($"Nie można znaleźć właściwości '{taxCodeString.PoleKwotaPodatku}' w obiekcie FakturaFA.");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dodaje wiersz faktury.
        /// </summary>
        /// <param name="item">Wiersz faktury PYRAMID.</param>
        /// <param name="bet">Informacje o kwotach w fakturze</param>
        /// <param name="invoiceLineModifier">Modyfikator wiersza faktury.</param>
        private void AddInvoiceLine(PyramidLine item, PyramidBet bet, InvoiceLineModifier invoiceLineModifier = InvoiceLineModifier.NONE)
        {
            // A missing quantity or net amount becomes 0. Both rows of a was/is pair share the
            // same NrWierszaFa, because it is copied from LineNo.
            var line = new FakturaFAFaWiersz
            {
                NrWierszaFa = item.LineNo,
                P_7 = item.Description,
                Indeks = item.OurPartNo,
                P_8B = item.QuantityInvoiced ?? default,
                P_11 = item.Moa203 ?? default
            };

            if (item.LineTax is PyramidLineTax tax)
            {
                // A Bet currency rate that is missing, unparsable or zero leads to the fallback
                // branch.
                decimal? vatRate = bet?.VatCurrencyRate?.ToNullDecimal();
                // With a nonzero rate, the line's tax amount is divided by that rate. For example,
                // 230 / 4.5 gives 51.11 after rounding to two places.
                if (vatRate.GetValueOrDefault() != 0)
                {
                    // pozostawiam w razie gdyby Pyramid stworzył możliwość ustawienia kursu waluty
                    // lub udostępnił format XML z wartościami w innej walucie niż PLN
                    line.P_11Vat = Math.Round(tax.LineTaxAmount!.Value / vatRate.Value, 2);
                }
                else
                {
                    // Without a rate, VAT is calculated from the net amount and the percentage
                    // rate. For example, 100 × 23 / 100 gives 23.00. Math.Round on a decimal
                    // rounds half to even, so 0.125 becomes 0.12.
                    line.P_11Vat = Math.Round(line.P_11 * (Convert.ToDecimal(tax.LineTaxRate) / 100), 2);
                }

                // Uses the same mapping as AddTaxesSummary, so a line's rate label matches the
                // summary fields its amounts belong to.
                line.P_12 = FieldTypeHelper.TranslateTaxCode(tax, _faktura).StawkaPodatkuWiersz;
            }

            if (item.LinePri is PyramidLinePri linePricingDetails)
            {
                // PriAaa is preferred and PriAab is the fallback. If both are null, P_9A is left
                // unset.
                var p9a = linePricingDetails.PriAaa ?? linePricingDetails.PriAab ?? null;
                if (p9a != null)
                {
                    line.P_9A = p9a.Value;
                }

                // The unit label comes from PriUnit, or from the line's invoiced unit when PriUnit
                // is null.
                var p8a = linePricingDetails.PriUnit ?? item?.UnitInvoiced;
                var unitPriceBase = linePricingDetails.UnitPriceBase;

                // The price base is prefixed only when PriUnit supplied the unit. For example,
                // PriUnit "KG" with a base of 100 gives "100 KG".
                if (!string.IsNullOrEmpty(linePricingDetails.PriUnit) && unitPriceBase > 0)
                    p8a = $"{unitPriceBase} {p8a}";

                if (!string.IsNullOrEmpty(p8a))
                    line.P_8A = p8a;


                // bardzo ważne - nie ma w polach info o kwocie bazowej (np pojedynczy karton lub sztuka)
                // musi zostać przeliczone indywidualnie
                if (unitPriceBase > 1) // nie ma sensu dzielić przez 1
                    line.P_8B = line.P_8B / unitPriceBase;
            }

            // A negative line becomes a positive before-correction row, with quantity, net and VAT
            // all negated, and the row is marked as the state before correction. A zero or
            // positive line is copied into this row unchanged apart from the marker.
            if (invoiceLineModifier == InvoiceLineModifier.TO_BEFORE_CORRECTION)
            {
                if (line.P_11 < 0)
                {
                    line.P_8B = -line.P_8B;
                    line.P_11 = -line.P_11;
                    line.P_11Vat = -line.P_11Vat;
                }

                line.StanPrzed = TWybor1.Item1;
            }
            else
            if (invoiceLineModifier == InvoiceLineModifier.TO_AFTER_CORRECTION)
            {
                // A negative line becomes an all-zero after-correction row. A zero or positive
                // line keeps its values, so both rows of the pair end up equal.
                if (line.P_11 < 0)
                {
                    line.P_8B = 0;
                    line.P_11 = 0;
                    line.P_11Vat = 0;
                }
            }

            // Only rows whose net and VAT are both exactly 0 are dropped. After-correction rows
            // are never dropped. For example, in a was/is pair, a zero-value before-correction row
            // is skipped while its after-correction partner is still added.
            if (SkipEmptyInvoiceLines && line.P_11 == 0 && line.P_11Vat == 0 && invoiceLineModifier != InvoiceLineModifier.TO_AFTER_CORRECTION)
                return;

            _faktura.Fa.AddWierszObj(line);
        }

        /// <summary>
        /// Tłumaczy nagłówek faktury.
        /// </summary>
        private void TranslateInvoiceHeader()
        {
            // A missing header stops the conversion. The later steps depend on the invoice kind
            // and dates that are set here.
            var head = _invoice?.Head
                ?? throw new Exception("Nie można znaleźć nagłówka faktury w danych faktury.");

            // An invoice date that is missing or cannot be parsed leaves P_1 unset rather than
            // throwing.
            if (FieldTypeHelper.ParseYYMMDD(head.InvoiceDate) is DateTime invoiceDate)
            {
                _faktura.Fa.P_1 = invoiceDate;
            }

            _faktura.Fa.P_2 = head.InvoiceNo;

            var delDateStartParsed = FieldTypeHelper.ParseYYMMDD(head.DelDateStart);
            var delDateEndParsed = FieldTypeHelper.ParseYYMMDD(head.DelDateEnd);

            // A period is written only when both ends parse. If only one end parses, it is ignored
            // and the single-date fallback is used instead.
            if ((delDateStartParsed.HasValue && delDateEndParsed.HasValue) == true)
            {
                _faktura.Fa.OkresFa = new FakturaFAOkresFa
                {
                    P_6_Od = delDateStartParsed!.Value,
                    P_6_Do = delDateEndParsed!.Value
                };
            }
            else
            {
                var realDelDate = FieldTypeHelper.ParseYYMMDD(head.RealDelDate);
                var realDelShip = FieldTypeHelper.ParseYYMMDD(head.RealDelShip);

                // RealDelDate takes priority over RealDelShip. When neither parses, no delivery
                // date is written.
                if (realDelDate != null)
                {
                    _faktura.Fa.P_6 = realDelDate.Value;
                }
                else if (realDelShip != null)
                {
                    _faktura.Fa.P_6 = realDelShip.Value;
                }
            }

            // Only types "380" and "381" are mapped. Any other value leaves RodzajFaktury as the
            // new Faktura had it, so the line loop then does not treat the invoice as a credit
            // note.
            switch (head.Type)
            {
                case "380":
                    _faktura.Fa.RodzajFaktury = TRodzajFaktury.VAT;
                    break;
                case "381":
                    _faktura.Fa.RodzajFaktury = TRodzajFaktury.KOR;
                    break;
            }

            if (!string.IsNullOrEmpty(head.LegalFtxAAB))
            {
                _faktura.Fa.DodatkowyOpisAdd("Notatka formalna", head.LegalFtxAAB, null);
            }

            // References are handled in list order, and entries whose qualifier does not map to
            // HeadRefQualEnum are skipped.
            if (_invoice?.HeadRefs != null)
            {
                foreach (var headRef in _invoice.HeadRefs)
                {
                    if (headRef.HeadRefQualEnum is HeadRefQualEnum ht)
                    {
                        switch (ht)
                        {
                            // Order for
                            case HeadRefQualEnum.ON:
                                {
                                    // Here continue goes on to the next head reference, because it
                                    // applies to the enclosing foreach loop and not to the switch.
                                    if (string.IsNullOrEmpty(headRef.HeadRef))
                                        continue;
                                    // Each ON reference with a value adds one order entry. The
                                    // order date is only set when HeadRefDate parses.
                                    var line = _faktura.FakturaFAWarunkiTransakcji();
                                    var order = new FakturaFAWarunkiTransakcjiZamowienia
                                    {
                                        NrZamowienia = headRef.HeadRef
                                    };
                                    if (FieldTypeHelper.ParseYYMMDD(headRef.HeadRefDate) is DateTime headRefDate)
                                    {
                                        order.DataZamowienia = headRefDate;
                                    }
                                    line.AddZamowienie(order);
                                }
                                break;

                            // preceder number
                            case HeadRefQualEnum.IV:
                                {
                                    if (string.IsNullOrEmpty(headRef.HeadRef))
                                        continue;
                                    // When the date is missing or unparsable, an empty string is
                                    // passed in place of a yyyy-MM-dd date.
                                    var dateInvoice = FieldTypeHelper.ParseYYMMDD(headRef.HeadRefDate);

                                    _faktura.Fa.AddDaneFakturyKorygowanej(
                                    dateInvoice?.ToString("yyyy-MM-dd") ?? string.Empty,
                                    headRef.HeadRef,
                                    string.Empty
                                    );
                                }
                                break;

                            // Order number
                            case HeadRefQualEnum.VN:
                                {
                                    if (string.IsNullOrEmpty(headRef.HeadRef))
                                        continue;
                                    // The VN reference is only kept as an extra description entry
                                    // on the invoice.
                                    _faktura.Fa.DodatkowyOpisAdd("Numer zamówienia Pyramids", headRef.HeadRef, null);
                                }
                                break;
                            case HeadRefQualEnum.INVEMAIL:
                                {
                                    // Unlike the other cases, an empty value is not skipped here.
                                    // The buyer's whole contact list is replaced by one email
                                    // entry, so a second INVEMAIL reference overwrites the first.
                                    _faktura.Podmiot2.DaneKontaktowe = new()
                                    {
                                        new()
                                        {
                                            Email = headRef.HeadRef
                                        }
                                    };
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            var bet = _invoice?.Bet;
            if (bet != null)
            {
                // The currency is set from Bet here, and AddInvoiceSummary may overwrite it later
                // with Sum.InvCurrency. A code with no matching enum name throws.
                if (Enum.TryParse(typeof(TKodWaluty), bet.CurrencyInvoice, out object? currency))
                {
                    _faktura.Fa.KodWaluty = (TKodWaluty)currency;
                }
                else
                {
                    throw new Exception($"Nie można przetłumaczyć kodu waluty '{bet.CurrencyInvoice}' na typ TKodWaluty.");
                }

                DateTime? date = default;

                // A payment term is added only when DueDate is present and parses, and then only
                // if a payment section is returned.
                if (!string.IsNullOrEmpty(bet.DueDate))
                {
                    date = FieldTypeHelper.ParseYYMMDD(bet.DueDate);
                }

                if (date != null)
                {
                    var pay = _faktura.FakturaFAPlatnosc();
                    if (pay != null)
                    {
                        var terminPlat = new FakturaFAPlatnoscTerminPlatnosci
                        {
                            Termin = (DateTime)date
                        };

                        TTerminOpis? tOp = null;
                        if (!string.IsNullOrEmpty(bet?.Duedays))
                        {
                            // For example, "30 DAY InvoiceIssue" becomes 30, "DAY" and
                            // "InvoiceIssue", while "14 DAY" gives an empty start event. A single
                            // token, or a first token that is not an integer, leaves the term
                            // without a description.
                            var parts = bet.Duedays.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            if (parts.Length >= 2 && int.TryParse(parts[0], out int ilosc))
                            {
                                string jednostka = parts[1]; // "DAY"
                                string zdarzeniePoczatkowe = parts.Length > 2 ? parts[2] : string.Empty; // "InvoiceIssue"
                                tOp = new TTerminOpis
                                {
                                    Ilosc = ilosc,
                                    Jednostka = jednostka,
                                    ZdarzeniePoczatkowe = zdarzeniePoczatkowe
                                };
                            }
                        }

                        if (tOp != null)
                        {
                            terminPlat.TerminOpis = tOp;
                        }

                        // Each conversion adds at most one payment term, holding the due date and,
                        // when available, its description.
                        pay.AddTerminPlatnosci(terminPlat);
                    }
                }
            }
        }

        /// <summary>
        /// Dodaje informacje o stronie trzeciej, jeśli istnieją.
        /// </summary>
        private void AddThirdPartyIfExists()
        {
            // This variable holds the buyer FTG (code BY), and the other parties are compared
            // against it.
            var delivery = _invoice?.Ftgs?
                .Where(f => f.CodeEnum == FtgCode.BY)
                .FirstOrDefault();

            var cn = _invoice?.Ftgs?
                .Where(f => f.CodeEnum == FtgCode.CN)
                .FirstOrDefault();

            // A CN party is added only when HasSignificantDifferences against the buyer reports
            // true. If there is no CN entry, nothing is added.
            if (cn?.HasSignificantDifferences(delivery) == true)
            {
                var delivery3 = ThirdPartyData(cn, TRolaPodmiotu3.Item2);
                _faktura.Podmiot3.Add(delivery3);
            }

            var iv = _invoice?.Ftgs?
                .Where(f => f.CodeEnum == FtgCode.IV)
                .FirstOrDefault();

            // The IV party is added after the CN party. It gets a free-text role description
            // instead of a fixed role.
            if (iv?.HasSignificantDifferences(delivery) == true)
            {
                var invoice3 = ThirdPartyData(iv, null, "Odbiorca faktury");
                _faktura.Podmiot3.Add(invoice3);
            }
        }

        /// <summary>
        /// Tworzy dane strony trzeciej.
        /// </summary>
        /// <param name="delivery">Informacje o dostawie.</param>
        /// <param name="rolaPodmiotu3">Rola podmiotu trzeciego.</param>
        /// <param name="opis">Opis roli podmiotu trzeciego.</param>
        /// <returns>Obiekt reprezentujący stronę trzecią.</returns>
        private FakturaPodmiot3 ThirdPartyData(PyramidFtg delivery, TRolaPodmiotu3? rolaPodmiotu3, string? opis = null)
        {
            // C# concatenation treats a null part as an empty string, so when both Address3 and
            // Address2 are null, AdresL2 is a single space.
            var podmiot3 = new FakturaPodmiot3
            {
                Adres = new TAdres
                {
                    AdresL1 = delivery.Address1,
                    AdresL2 = delivery.Address3
                        + " " +
                        delivery.Address2
                }
            };

            // Identification depends on the cleared VAT number. An empty number gives BrakID, a
            // domestic one gives NIP, an EU one gives KodUE plus NrVatUE, and other countries get
            // KodKraju plus NrID.
            var vatNumInfo = VatNumInfo.GetVatNumInfo(delivery.VatNo);
            if (vatNumInfo.VatNumEmpty == true)
            {
                podmiot3.DaneIdentyfikacyjne = new TPodmiot3
                {
                    Nazwa = delivery.Name,
                    BrakID = TWybor1.Item1
                };
            }
            else
            if (vatNumInfo.CountryType == CountryType.Domestic)
            {
                podmiot3.DaneIdentyfikacyjne = new TPodmiot3
                {
                    NIP = vatNumInfo.VatNumCleared,
                    Nazwa = delivery.Name
                };
            }
            else
            if (vatNumInfo.CountryType == CountryType.EU)
            {
                // An EU prefix with no matching TKodyKrajowUE member stops the conversion.
                if (Enum.TryParse(typeof(Talberix.KSeF.TKodyKrajowUE), vatNumInfo.VatNumCountryCode, out object? countryCode))
                {
                    podmiot3.DaneIdentyfikacyjne = new TPodmiot3
                    {
                        Nazwa = delivery.Name,
                        KodUE = (Talberix.KSeF.TKodyKrajowUE)countryCode,
                        NrVatUE = vatNumInfo.VatNumCleared
                    };
                }
                else
                {
                    throw new Exception($"Nie można przetłumaczyć kodu kraju '{vatNumInfo.VatNumCountryCode}' na typ TKodyKrajowUE.");
                }
            }
            else
            if (vatNumInfo.CountryType == CountryType.Other)
            {
                // In this branch a country code with no matching enum member does not throw, and
                // DaneIdentyfikacyjne is left unset.
                if (Enum.TryParse(typeof(Talberix.KSeF.TKodKraju), vatNumInfo.VatNumCountryCode, out object? countryCode))
                {
                    podmiot3.DaneIdentyfikacyjne = new TPodmiot3
                    {
                        Nazwa = delivery.Name,
                        KodKraju = (Talberix.KSeF.TKodKraju)countryCode,
                        NrID = vatNumInfo.VatNumCleared
                    };
                }
            }

            // Address4 must be a TKodKraju member name. Otherwise the exception aborts the whole
            // conversion, not just this party.
            if (Enum.TryParse(typeof(Talberix.KSeF.TKodKraju), delivery.Address4, out object? deliveryCountryCode))
            {
                podmiot3.Adres.KodKraju = (Talberix.KSeF.TKodKraju)deliveryCountryCode;
            }

            else
            {
                throw new Exception($"Nie można przetłumaczyć kodu kraju '{delivery.Address4}' na typ TKodKraju.");
            }


            // An explicit role wins over the description. When neither is given, the party has no
            // role set.
            if (rolaPodmiotu3 is TRolaPodmiotu3 _rolaPodmiotu3)
            {
                podmiot3.Rola = _rolaPodmiotu3;
            }
            else
            if (!string.IsNullOrEmpty(opis))
            {
                podmiot3.RolaInna = 1;
                podmiot3.OpisRoli = opis;
            }

            return podmiot3;
        }

        /// <summary>
        /// Tłumaczy dane nabywcy.
        /// </summary>
        /// <param name="buyer">Dane <see cref="PyramidFtg"/> nabywcy.</param>
        private void translateBuyerData(PyramidFtg buyer)
        {
            // Follows the same identification rules as ThirdPartyData. The country and NIP set
            // here are later read by the split-payment check in AddInvoiceSummary.
            var vatNumInfo = VatNumInfo.GetVatNumInfo(buyer.VatNo);

            _faktura.Podmiot2 = new FakturaPodmiot2
            {
                Adres = new TAdres
                {
                    AdresL1 = buyer.Address1,
                    AdresL2 = buyer.Address3
                        + " " +
                        buyer.Address2
                }
            };

            // A buyer with no VAT number is marked with BrakID and identified only by name.
            if (vatNumInfo.VatNumEmpty == true)
            {
                _faktura.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2
                {
                    Nazwa = buyer.Name,
                    BrakID = TWybor1.Item1 // TWybor1 = TAK
                };
            }
            else
            if (vatNumInfo.CountryType == CountryType.Domestic)
            {
                _faktura.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2
                {
                    NIP = vatNumInfo.VatNumCleared,
                    Nazwa = buyer.Name
                };
            }
            else
            if (vatNumInfo.CountryType == CountryType.EU)
            {
                if (Enum.TryParse(typeof(Talberix.KSeF.TKodyKrajowUE), vatNumInfo.VatNumCountryCode, out object? countryCode))
                {
                    _faktura.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2
                    {
                        Nazwa = buyer.Name,
                        KodUE = (Talberix.KSeF.TKodyKrajowUE)countryCode,
                        NrVatUE = vatNumInfo.VatNumCleared
                    };
                }
                else
                {
                    throw new Exception($"Nie można przetłumaczyć kodu kraju '{vatNumInfo.VatNumCountryCode}' na typ TKodyKrajowUE.");
                }
            }
            else
            if (vatNumInfo.CountryType == CountryType.Other)
            {
                // An unknown country code for a non-EU VAT number leaves the buyer without
                // identification data instead of throwing.
                if (Enum.TryParse(typeof(Talberix.KSeF.TKodKraju), vatNumInfo.VatNumCountryCode, out object? countryCode))
                {
                    _faktura.Podmiot2.DaneIdentyfikacyjne = new TPodmiot2
                    {
                        Nazwa = buyer.Name,
                        KodKraju = (Talberix.KSeF.TKodKraju)countryCode,
                        NrID = vatNumInfo.VatNumCleared
                    };
                }
            }

            // The buyer's Address4 must be a TKodKraju member name, or the conversion throws.
            if (Enum.TryParse(typeof(Talberix.KSeF.TKodKraju), buyer.Address4, out object? sellerCountryCode))
            {
                _faktura.Podmiot2.Adres.KodKraju = (Talberix.KSeF.TKodKraju)sellerCountryCode;
            }
            else
            {
                throw new Exception($"Nie można przetłumaczyć kodu kraju '{buyer.Address4}' na typ TKodKraju.");
            }
        }

        /// <summary>
        /// Tłumaczy dane sprzedawcy.
        /// </summary>
        /// <param name="seller">Dane sprzedawcy.</param>
        private void translateSellerData(PyramidFtg seller)
        {
            // Unlike the buyer, the seller's NIP is taken directly from OrgNo, without going
            // through VatNumInfo.
            _faktura.Podmiot1 = new FakturaPodmiot1
            {
                DaneIdentyfikacyjne = new TPodmiot1
                {
                    NIP = seller.OrgNo,
                    Nazwa = seller.Name
                },
                Adres = new TAdres()
                {
                    AdresL1 = seller.Address1,
                    AdresL2 = seller.Address3
                        + " " +
                        seller.Address2
                }
            };

            // The seller's country is taken from Address4 and must match a TKodKraju member name,
            // or the conversion throws.
            if (Enum.TryParse(typeof(Talberix.KSeF.TKodKraju), seller.Address4, out object? sellerCountryCode))
            {
                _faktura.Podmiot1.Adres.KodKraju = (Talberix.KSeF.TKodKraju)sellerCountryCode;
            }
            else
            {
                throw new Exception($"Nie można przetłumaczyć kodu kraju '{seller.Address4}' na typ TKodKraju.");
            }

            // One contact entry is created, holding whichever of email and phone are present.
            if (!string.IsNullOrEmpty(seller.ContactEmail) || !string.IsNullOrEmpty(seller.ContactTel))
            {
                var sellerContactInfo = new FakturaPodmiot1DaneKontaktowe();

                if (!string.IsNullOrEmpty(seller.ContactEmail))
                {
                    sellerContactInfo.Email = seller.ContactEmail;
                }

                if (!string.IsNullOrEmpty(seller.ContactTel))
                {
                    sellerContactInfo.Telefon = seller.ContactTel;
                }

                _faktura.Podmiot1.DaneKontaktowe = new List<FakturaPodmiot1DaneKontaktowe>
                {
                    sellerContactInfo
                };
            }

            // Spaces are removed from the account number, so "12 3456" is stored as "123456". Bank
            // name and SWIFT are added only when present.
            if (!string.IsNullOrEmpty(seller.BankAccount))
            {
                // The payment section obtained here is the one the header step later uses for the
                // due-date term.
                var platnosc = _faktura.FakturaFAPlatnosc();
                var rachunek = new TRachunekBankowy
                {
                    NrRB = seller.BankAccount.Replace(" ", "")
                };

                if (!string.IsNullOrEmpty(seller.BankName))
                {
                    rachunek.NazwaBanku = seller.BankName;
                }

                if (!string.IsNullOrEmpty(seller.BankCode))
                {
                    rachunek.SWIFT = seller.BankCode;
                }

                platnosc.AddRachunekBankowy(rachunek);
            }
        }

    }
}
