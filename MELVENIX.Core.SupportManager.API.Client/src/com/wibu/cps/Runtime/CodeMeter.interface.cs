/*
 * Declares the enums, delegates and interfaces of a license runtime layer: handle-based calls that
 * open containers and sessions, read properties and close handles, plus filter callbacks over
 * license entries. No behavior is implemented here.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Byte-backed; values run contiguously from None at zero to Retired at fifteen.
    /// </summary>
    public enum Priority : byte
    {
        None = 0,
        Low = 1,
        BelowNormal = 2,
        Normal = 3,
        AboveNormal = 4,
        High = 5,
        Elevated = 6,
        Urgent = 7,
        Critical = 8,
        Reserved = 9,
        Maximum = 10,
        Extended = 11,
        Deferred = 12,
        Final = 13,
        Sealed = 14,
        Retired = 15
    }

    public interface IHandleSource
    {
        [SpecialName]
        SessionHandle Session();
        void Attach(int framework, SessionHandle handle);
    }
    public interface IRuntimeApi
    {
        /// <summary>
        /// Returns a native-sized handle that ReadProperty and CloseHandle take.
        /// </summary>
        nint OpenContainer(string name, int framework);

        nint ReadProperty(nint handle, string property);

        void CloseHandle(nint handle);

        nint OpenSession(string name);
    }
}
namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Members have no explicit values, so None is zero, Ok is one and Unavailable is sixteen.
    /// </summary>
    public enum StatusCode : byte
    {
        None,
        Ok,
        Pending,
        Failed,
        Denied,
        Expired,
        TimedOut,
        Invalid,
        NotFound,
        Busy,
        Cancelled,
        Closed,
        Locked,
        Unsupported,
        Corrupt,
        Overflow,
        Unavailable
    }
}
namespace com.wibu.cps.Runtime
{
    public delegate bool ByteFilterHandler(LicenseContext entry, byte priority, uint item);

    public delegate bool FilterHandler(LicenseContext entry, uint item);

    public enum AccessMode : int
    {
        Read,
        Write
    }
}
