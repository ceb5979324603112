/*
 * Holds a ByteBuffer and an int offset into it; the constructor sets both, and the setters are
 * private, so outside code can only read them.
 */
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    public struct StructView
    {
        private int _offset;
        private ByteBuffer _buffer;

        /// <summary>
        /// : this() zeroes both fields first, so the private property setters may be called from
        /// the struct constructor.
        /// </summary>
        public StructView(int offset, ByteBuffer buffer) : this()
        {
            Buffer = buffer;
            Offset = offset;
        }

        public ByteBuffer Buffer
        {
            get { return _buffer; }
            private set { _buffer = value; }
        }

        public int Offset
        {
            get { return _offset; }
            private set { _offset = value; }
        }
    }
}
