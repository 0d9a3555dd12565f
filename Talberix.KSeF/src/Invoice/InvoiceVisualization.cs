/*
 * Response object that carries a rendered invoice as PDF and XML content or file paths, the parsed
 * invoice and a status. It has helpers to serialize itself to JSON and to record errors in the
 * inherited exception field.
 */
namespace Talberix.KSeF.Invoice
{
    using System;
    using System.Collections.Generic;
    using Talberix.KSeF.Communication;

    public class InvoiceVisualization: ApiResponse
    {
        public string PdfContent { get; set; }
        public string PdfPath { get; set; }
        public string Xml { get; set; }
        public string XmlPath { get; set; }

        public Faktura Faktura { get; set; }

        public StatusInfo status { get; set; }

        public string AsJson()
        {
            return this.ToJson();
        }

        /// <summary>
        /// Returns the same instance so that the call can be chained in a return statement.
        /// </summary>
        public InvoiceVisualization AddExceptionInfo(string errorCode, string serviceCtx, Exception ex = null)
        {
            if (exception == null)
            {
                exception = new ResponseException
                {
                    serviceCtx = serviceCtx,
                    serviceCode = errorCode,
                    exceptionDetailList = new List<ExceptionDetail>()
                };
            }
            else
            {
                // On a later call the existing error keeps its detail list, but its context and
                // code are cleared to empty strings.
                exception.serviceCtx = "";
                exception.serviceCode = "";
            }

            if (ex != null)
            {
                exception.exceptionDetailList.Add(new ExceptionDetail
                {
                    exceptionCode = errorCode,
                    exceptionDescription = ex.Message
                });

                if (ex.InnerException != null)
                {
                    // Walks the whole inner exception chain and adds one detail per level after
                    // the outer exception's own message.
                    for (var exc = ex.InnerException; exc != null; exc = exc.InnerException)
                    {
                        exception.exceptionDetailList.Add(new ExceptionDetail
                        {
                            exceptionCode = "InnerException",
                            exceptionDescription = exc.Message
                        });
                    }
                }
            }

            return this;
        }
    }
}
