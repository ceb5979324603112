/*
 * Reads and writes two fixed-size byte blocks, of 16 and 64 bytes, stored inline in flatbuffers
 * tables. Each struct is a view that Bind attaches to a ByteBuffer position. CreateBlockBox and
 * CreateMetadata copy the bytes out into a managed holder, and the static writers push a holder's
 * bytes into a builder. The holder classes ByteBlockBox and Metadata each start with a zeroed
 * array of the block's size.
 */
using Google.FlatBuffers;

namespace com.wibu.cps.rt
{
    /// <summary>
    /// Fixed 16-byte value stored inline in a table, with no vtable and no absent state.
    /// </summary>
    public struct ByteBlockSlot
    {
        private int position;
        private ByteBuffer buffer;

        /// <summary>
        /// Sets the fields and returns the struct by value. Callers must use the returned copy,
        /// since binding one copy leaves others unbound.
        /// </summary>
        public ByteBlockSlot Bind(int position, ByteBuffer buffer)
        {
            this.position = position;
            this.buffer = buffer;
            return this;
        }

        public ByteBlockBox CreateBlockBox()
        {
            ByteBlockBox box = new ByteBlockBox();
            // Reads exactly bytes position through position+15. The buffer must hold them, and Get
            // throws past its end.
            for (int index = 0; index < 16; index++)
            {
                box.GetData()[index] = buffer.Get(position + index);
            }
            return box;
        }

        /// <summary>
        /// A null box writes nothing. The builder fills from the end, so bytes 15 down to 0 are
        /// pushed and the block reads back in array order.
        /// </summary>
        public static Offset<ByteBlockSlot> WriteFromBlockBox(FlatBufferBuilder builder, ByteBlockBox box)
        {
            if (box == null)
            {
                return default(Offset<ByteBlockSlot>);
            }
            // Alignment 1 with 16 bytes reserved, so the pushes below need no padding and no
            // further growth.
            builder.Prep(1, 16);
            // index runs from 16 down to 1, so the first PutByte writes data[15] and the last
            // writes data[0] at the lowest address.
            for (int index = 16; index > 0; index--)
            {
                builder.PutByte(box.GetData()[index - 1]);
            }
            // After the last push, builder.Offset points at data[0], the start of the block,
            // counted as flatbuffers offsets are.
            return new Offset<ByteBlockSlot>(builder.Offset);
        }
    }

    /// <summary>
    /// Managed copy of one 16-byte block. Both ByteBlockSlot methods index 0 through 15, so any
    /// array given to SetData must be at least 16 bytes long.
    /// </summary>
    public class ByteBlockBox
    {
        private byte[] data;

        [System.Runtime.CompilerServices.SpecialName]
        public void SetData(byte[] value)
        {
            data = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public byte[] GetData()
        {
            return data;
        }

        public ByteBlockBox()
        {
            // Starts as 16 zero bytes, so a fresh box writes a zero block.
            SetData(new byte[16]);
        }
    }

    /// <summary>
    /// Fixed 64-byte value stored inline in a table, written and read like ByteBlockSlot.
    /// </summary>
    public struct Color
    {
        private int position;
        private ByteBuffer buffer;

        /// <summary>
        /// Same by-value return as ByteBlockSlot.Bind: use the returned copy.
        /// </summary>
        public Color Bind(int position, ByteBuffer buffer)
        {
            this.position = position;
            this.buffer = buffer;
            return this;
        }

        public Metadata CreateMetadata()
        {
            Metadata metadata = new Metadata();
            // Copies bytes position through position+63 from the bound buffer.
            for (int index = 0; index < 64; index++)
            {
                metadata.GetData()[index] = buffer.Get(position + index);
            }
            return metadata;
        }

        public static Offset<Color> WriteFromMetadata(FlatBufferBuilder builder, Metadata metadata)
        {
            // Null writes nothing and returns offset 0.
            if (metadata == null)
            {
                return default(Offset<Color>);
            }
            // Reserves 64 bytes at alignment 1, and the loop pushes data[63] first so data[0] ends
            // at the new Offset.
            builder.Prep(1, 64);
            for (int index = 64; index > 0; index--)
            {
                builder.PutByte(metadata.GetData()[index - 1]);
            }
            return new Offset<Color>(builder.Offset);
        }
    }

    /// <summary>
    /// Managed copy of one 64-byte block. An array replaced through SetData must keep at least 64
    /// bytes for the reader and writer loops.
    /// </summary>
    public class Metadata
    {
        private byte[] data;

        [System.Runtime.CompilerServices.SpecialName]
        public void SetData(byte[] value)
        {
            data = value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public byte[] GetData()
        {
            return data;
        }

        public Metadata()
        {
            SetData(new byte[64]);
        }
    }
}
