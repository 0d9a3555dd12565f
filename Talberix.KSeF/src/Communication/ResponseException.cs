namespace Talberix.KSeF.Communication
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Holds an API error reply as plain string fields and a list of ExceptionDetail entries, and
	/// turns them into readable text: ToString joins the details, and Summary puts service code,
	/// name, timestamp and reference number in front. It does not derive from System.Exception.
	/// </summary>
	public class ResponseException
	{
		public ResponseException(string customMessage) : this()
		{
			// The custom message becomes the description of a single detail entry, with no code
			// set.
			exceptionDetailList = new List<ExceptionDetail>() { new ExceptionDetail() { exceptionDescription = customMessage } };
		}

		public ResponseException()
		{ }

		public string serviceCtx { set; get; }				// 20201123-CT-647E0523A2-2E303031-BE,
		public string serviceCode { set; get; }				// 20201123-CT-647E052332-232423-AD
		public string serviceName { set; get; }
		public string timestamp { set; get; }             // 2020-03-12T13:53:01.4829821Z
		public string referenceNumber { set; get; }       // 20200312-EE-3EA2B0F000-E34341050C-38
		public List<ExceptionDetail> exceptionDetailList { set; get; }

		public string Summary()
		{
			string details = "KSeF API Exception " + serviceCode;

			if (!string.IsNullOrEmpty(serviceName))
			{
				details += " in " + serviceName;
			}
			if (!string.IsNullOrEmpty(timestamp))
			{
				details += " at " + timestamp;
			}
			if (!string.IsNullOrEmpty(referenceNumber))
			{
				details += " (ref: " + referenceNumber + ")";
			}
			details += " " + this.ToString();
			return details;
		}
		public override string ToString()
		{
			string details = "";

			if (this.exceptionDetailList != null)
			{
				foreach (var ex in this.exceptionDetailList)
				{
					if (!string.IsNullOrEmpty(details)) { details += ", "; }
					// Entries are separated by commas; each is code, space, description, then any
					// details in parentheses joined by semicolons, e.g. "C1 Bad (x; y)".
					details += ex.exceptionCode + " " + ex.exceptionDescription;
					if (ex.details != null && ex.details.Length > 0)
					{
						details += " (";
						details += string.Join("; ", ex.details);
						details += ")";
					}

				}
			}
			return details;
		}
	}
}
