/*
 * Plain data holders for payment details: another payment form with its description, and a payment
 * term given as an amount, a unit and a starting event. Unlike the generated classes, these
 * setters only store the value and set no Specified flags.
 */
namespace Talberix.KSeF {
    using System.Xml.Serialization;

    public class TPlatnoscLinkDoPlatnosci
	{
	}

    public class TFormaPlatnosciInna
	{
		private TWybor1 platnoscInna;

		private string opisPlatnosci;

        /// <summary>
        /// Znacznik innej formy płatności: 1 - inna forma płatności
        /// </summary>
		[HelpInfo("Znacznik innej formy płatności: 1 - inna forma płatności")]
		public TWybor1 PlatnoscInna
		{
			get
			{
				return this.platnoscInna;
			}
			set
			{
				this.platnoscInna = value;
			}
		}

		/// <summary>
		/// Uszczegółowienie innej formy płatności
		/// </summary>
		[HelpInfo("Uszczegółowienie innej formy płatności")]
		public string OpisPlatnosci
		{
			get
			{
				return this.opisPlatnosci;
			}
			set
			{
				this.opisPlatnosci = value;
			}
		}
	}

    /// <summary>
    /// FakturaFAPlatnosc.AddTerminPlatnosciExt always sets Ilosc and Jednostka, but sets
    /// ZdarzeniePoczatkowe only when given a non-empty string, so it may stay null.
    /// </summary>
    public class TTerminOpis
	{
		/// <summary>
		/// Being an int, Ilosc reads 0 until assigned.
		/// </summary>
		private int ilosc;

		private string jednostka;

		private string zdarzeniePoczatkowe;
		
		public int Ilosc
		{
			get
			{
				return this.ilosc;
			}
			set
			{
				this.ilosc = value;
			}
		}

		public string Jednostka
		{
			get
			{
				return this.jednostka;
			}
			set
			{
				this.jednostka = value;
			}
		}

		public string ZdarzeniePoczatkowe
		{
			get
			{
				return this.zdarzeniePoczatkowe;
			}
			set
			{
				this.zdarzeniePoczatkowe = value;
			}
		}
	}
}
