/*
 * Wraps one invoice's XML together with its parsed Faktura, hash and links. Setting Content parses
 * the XML and marks IsSuccess, and InvoiceHash hashes that same content, so PrepareQrCodeData and
 * GetPdfOfflineVisualization need Content set first. The static factories build offline or
 * visualization containers from XML or from an IFaktura.
 */
using Newtonsoft.Json;
using System;
using System.Security.Cryptography;
using Talberix.KSeF.Certificates;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Interfaces;
using Talberix.KSeF.Invoice;

namespace Talberix.KSeF.Communication.Invoice
{
	public class KsefInvoiceContainer : ApiResponse
	{
		private string _environmentUrl;
		private string content;
		private bool isSuccess;
		private IFaktura _faktura;
		private string _certificateLink;

		public KsefInvoiceContainer() : base()
		{ }

		public KsefInvoiceContainer(string environmentUrl) : base()
		{
			_environmentUrl = environmentUrl;
		}

		public KsefInvoiceContainer(IFaktura faktura)
		{
			_faktura = faktura;
			// Assigning Content re-parses the generated XML, so _faktura becomes the
			// DetectAndLoadFromXml result rather than the object passed in.
			Content = faktura.ToXml();
		}

		public string Content
		{
			get { return content; }
			set
			{
				content = value;
				// If parsing throws, content has already been replaced while isSuccess keeps its
				// previous value.
				_faktura = Talberix.KSeF.Faktura.DetectAndLoadFromXml(value);
				isSuccess = true;
			}
		}

		[JsonIgnore]
		public bool IsSuccess
		{
			get { return isSuccess; }
		}

		public IFaktura Faktura
		{
			get { return _faktura; }
		}

		/// <summary>
		/// Hash of XML content
		/// </summary>
		public byte[] InvoiceHash
		{
			get
			{
				// Recomputed on each access; null until Content is set.
				var xml = content;
				if (xml == null)
				{
					return null;
				}

				return xml.ComputeSha256Hash2Bytes();
			}
		}


		public string VerifyLink { get; set; }

		public bool Offline
		{
			get; set;
		}

		public string CertificateLink
		{
			get
			{
				return _certificateLink;
			}
			set
			{
				_certificateLink = value;
			}
		}

		/// <summary>
		/// Date of invoice receipt in KSeF
		/// </summary>
		public string KsefAquisitionDate { get; set; }

		/// <summary>
		/// Certificate
		/// </summary>
		public KsefCertificateContainer KsefCertificate { get; set; }

		[JsonIgnore]
		public byte[] PdfBytes { get; set; }
		[JsonIgnore]
		public string PdfPath { get; private set; }

		public string AsJson() => OpenApiExtensions.ToJson(this);

		public void PrepareQrCodeData(string environmentUrl)
		{
			// Only a Faktura instance gets a link; other IFaktura implementations leave VerifyLink
			// unchanged.
			if (_faktura != null && _faktura is Faktura f)
			{
				// With environmentUrl "E/" the result is "E/client-app/invoice/<NIP>/<P_1 as
				// dd-MM-yyyy>/<Base64url hash>". Trailing slashes are trimmed so none doubles, and
				// a missing NIP leaves that segment empty.
				VerifyLink = environmentUrl.TrimEnd('/')
					+ "/client-app/invoice/" + f.Podmiot1?.DaneIdentyfikacyjne?.NIP + "/" + f.Fa.P_1.ToString("dd-MM-yyyy") + "/" + this.InvoiceHash.EncodeBase64UrlToString();
			}
		}

		public void GetPdfOfflineVisualization(OnlineSession session, bool linkOnly = false)
		{
			// This is a no-op once PdfBytes is filled, when Content is missing, or when there is
			// no session.
			if (PdfBytes == null && Content != null && session != null)
			{
				var invoicePdf = session.InvoiceOfflineGenerate(this, linkOnly);
				// Invalid Base64 from the service throws here, before PdfPath is set. With linkOnly
				// the service sends only the path, so PdfBytes stays null.
				if (invoicePdf.PdfContent != null) PdfBytes = System.Convert.FromBase64String(invoicePdf.PdfContent);
				PdfPath = invoicePdf.PdfPath;
			}
		}

		/// <summary>
		/// Content is set inside the initializer, so XML parse errors surface from this call.
		/// </summary>
		public static KsefInvoiceContainer CreateOfflineInvoice(string xml, KsefCertificateContainer ksefCertificate = null) => new KsefInvoiceContainer()
			{
				Offline = true,
				Content = xml,
				KsefCertificate = ksefCertificate
			};

		public static KsefInvoiceContainer CreateOfflineInvoice(IFaktura faktura, KsefCertificateContainer ksefCertificate = null) => new KsefInvoiceContainer(faktura)
		{
			Offline = true,
			KsefCertificate = ksefCertificate
		};

		/// <summary>
		/// referenceNumber is the inherited response field, set here to the KSeF number.
		/// </summary>
		public static KsefInvoiceContainer CreateVisualizationInvoice(IFaktura faktura, string ksefNumber) => new KsefInvoiceContainer(faktura)
		{
			referenceNumber = ksefNumber
		};
	}
}
