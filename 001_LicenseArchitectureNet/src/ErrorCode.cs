/*
 * Holds the result of a licensing call: a public status, a numeric internal code and a message,
 * all settable after construction. Success is judged by the public status alone, so an Ok status
 * with a nonzero internal code still counts as success.
 */
using System;

namespace LicenseArchitectureNet
{
    public class ErrorCode
    {
        KnownPublicErrorCode _error;
        int _internalError;

        /// <summary>
        /// Starts as Ok with internal code 0 and an empty message, so a new instance reports
        /// success.
        /// </summary>
        public ErrorCode()
        {
            PublicError = KnownPublicErrorCode.Ok;
            InternalError = 0;
            What = String.Empty;
        }

        public ErrorCode(KnownPublicErrorCode publicError, int internalError, string internalErrorMessage)
        {
            PublicError = publicError;
            InternalError = internalError;
            What = internalErrorMessage;
        }

        public KnownPublicErrorCode PublicError
        {
            get { return this._error; }
            set { this._error = value; }
        }

        public int InternalError
        {
            get { return this._internalError; }
            set { this._internalError = value; }
        }

        public string What { get; set; }

        public bool IsSuccess()
        {
            return PublicError.Equals(KnownPublicErrorCode.Ok);
        }
    }
}
