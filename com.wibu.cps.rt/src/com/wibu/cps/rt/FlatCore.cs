// What this runtime adds to the Google.FlatBuffers package it is built on.
using Google.FlatBuffers;

namespace com.wibu.cps.rt
{
    /// <summary>
    /// Marks the table views of this runtime.
    /// </summary>
    public interface IFlatObject
    {
    }

    internal static class ce
    {
        /// <summary>
        /// Fails to compile against another version of the FlatBuffers package.
        /// </summary>
        internal static void we() { FlatBufferConstants.FLATBUFFERS_25_2_10(); }
    }
}
