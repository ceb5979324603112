/*
 * Four memberless exception types that LoadApi and ToException use to name a failed CodeMeter
 * step.
 */
using System;

namespace MELVENIX.Core.License.CodeMeter.Exceptions
{
    public class CouldNotLoadCodeMeterAPIException : Exception { }

    public class CouldNotAccesKeyException : Exception { }
    public class CouldNotAcquireLicenseException : Exception { }
    public class UnExpectedException : Exception { }
}
