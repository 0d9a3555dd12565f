/*
 * Models the common shape of a service reply: timestamp, reference number and an optional
 * exception. Success means only that no exception is attached. The message constructor builds a
 * local failure in the same shape as a reply from the service, so callers can check both the same
 * way.
 */
using System;
using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    public class ApiResponse
    {
        public ApiResponse()
        {
        }

        /// <summary>
        /// Wraps one message in a ResponseException with a single detail. The same code goes into
        /// both serviceCode and exceptionCode, so IsSuccessfull is false for any object built this
        /// way.
        /// </summary>
        public ApiResponse(string errorMessage, string errorCode = null)
        {
            exception = new ResponseException()
            {
                serviceCode = errorCode,
                exceptionDetailList = new List<ExceptionDetail>() {
                    new ExceptionDetail()
                    {
                        exceptionCode = errorCode,
                        exceptionDescription = errorMessage
                    }
                }
            };
        }

        public string timestamp { get; set; }
        public string referenceNumber { get; set; }
        public ResponseException exception { get; set; }
        /// <summary>
        /// True exactly when exception is null, whatever timestamp or referenceNumber hold.
        /// </summary>
        public Boolean IsSuccessfull()
        {
            return (exception == null);
        }
    }
}
