/*
 * Wraps a caught exception in its Exception property rather than InnerException, with a settable
 * HasHandle flag.
 */
using System;

namespace Dradetix.Core
{
    public class AppException : Exception
    {
        public AppException(Exception ex)
        {
            Exception = ex;
        }

        public Exception Exception { get; }

        public bool HasHandle { get; set; }
    }
}
