/*
 * Declares one member, Reset, which points an implementer at a position within a ByteBuffer.
 */
using System;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    public interface ITable
    {
        void Reset(int position, ByteBuffer buffer);
    }
}
