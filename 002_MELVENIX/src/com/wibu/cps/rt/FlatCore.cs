// The FlatBuffers core under the names this runtime's files call; each member hands on to the
// Google.FlatBuffers package.
using System;
using Google.FlatBuffers;

namespace com.wibu.cps.rt
{
    /// <summary>
    /// Offset of a written table or struct; zero means none.
    /// </summary>
    public struct Offset<T>
    {
        /// <summary>
        /// Counted from the end of the builder's buffer, as Builder.GetOffset reports it.
        /// </summary>
        public int MFpKk7ID93u;
        public Offset(int value) { MFpKk7ID93u = value; }
    }

    /// <summary>
    /// Offset of a written vector; zero means none.
    /// </summary>
    public struct ByteVector
    {
        /// <summary>
        /// Counted from the end of the builder's buffer, as EJLEpCA3rU8Ov8x returns it.
        /// </summary>
        public int dILG5Vayy1E;
        public ByteVector(int value) { dILG5Vayy1E = value; }
    }

    /// <summary>
    /// Marks the table views of this runtime.
    /// </summary>
    public interface IFlatObject
    {
    }

    /// <summary>
    /// Verifies the table at tablePosition. BitReader hands the package verifier's callbacks on to
    /// it, passing itself as reader.
    /// </summary>
    public delegate bool dj(BitReader reader, uint tablePosition);

    public static class IRuntimeHelper
    {
        /// <summary>
        /// Fails to compile against another version of the FlatBuffers package.
        /// </summary>
        public static void abm() { FlatBufferConstants.FLATBUFFERS_25_2_10(); }
    }

    internal static class ce
    {
        /// <summary>
        /// Only calls the version check, so this assembly fails to build against another package
        /// version.
        /// </summary>
        internal static void we() { IRuntimeHelper.abm(); }
    }

    public class ByteBuffer
    {
        /// <summary>
        /// FieldAccessor and BitReader read this inner buffer directly, so every view over one
        /// ByteBuffer sees the same bytes.
        /// </summary>
        internal readonly Google.FlatBuffers.ByteBuffer Inner;
        internal ByteBuffer(Google.FlatBuffers.ByteBuffer inner) { Inner = inner; }
        public ByteBuffer(byte[] data) : this(new Google.FlatBuffers.ByteBuffer(data)) { }
        /// <summary>
        /// In a finished builder's buffer this is where the data starts. ToSizedArray returns the
        /// bytes from here to the end.
        /// </summary>
        public int zz() { return Inner.Position; }
        /// <summary>
        /// The reads and writes below take absolute positions, use little-endian order and leave
        /// Position unchanged.
        /// </summary>
        public int YzJ6KygiwWeq(int position) { return Inner.GetInt(position); }
        public uint aaj(int position) { return Inner.GetUint(position); }
        public byte aal(int position) { return Inner.Get(position); }
        public void aad(int position, uint value) { Inner.PutUint(position, value); }
        public void cUhkK0DLv(int position, byte value) { Inner.PutByte(position, value); }
        public byte[] ToSizedArray() { return Inner.ToSizedArray(); }
    }

    public class Builder
    {
        private readonly FlatBufferBuilder _builder;
        public Builder(int initialSize) { _builder = new FlatBufferBuilder(initialSize); }
        /// <summary>
        /// numFields is the vtable slot count. Field indexes passed to the Add calls run from 0 to
        /// numFields - 1.
        /// </summary>
        public void W1tIdgglDli_seuC(int numFields) { _builder.StartTable(numFields); }
        public int zt4y_b5FOJNZ4O() { return _builder.EndTable(); }
        /// <summary>
        /// The field is not written when offset equals defaultValue, and readers then get the
        /// default back.
        /// </summary>
        public void WSy4oRucqqJ1KIs(int field, int offset, int defaultValue) { _builder.AddOffset(field, offset, defaultValue); }
        /// <summary>
        /// The offset must equal the current builder offset, so the struct has to be the last thing
        /// written, as WriteFromBlockBox returns it; otherwise the package throws.
        /// </summary>
        public void UfV9xVAyVjtjEIV(int field, int offset, int defaultValue) { _builder.AddStruct(field, offset, defaultValue); }
        public void hV4uv8HnF4ASf(int field, uint value, uint defaultValue) { _builder.AddUint(field, value, defaultValue); }
        /// <summary>
        /// Elements are added last to first after this call. EndVector then writes the count in
        /// front of them.
        /// </summary>
        public void BrkGqffYZqZkqJxTZ(int elementSize, int count, int alignment) { _builder.StartVector(elementSize, count, alignment); }
        public ByteVector EJLEpCA3rU8Ov8x() { return new ByteVector(_builder.EndVector().Value); }
        public void kYgsSQQPQ<T>(ArraySegment<T> items) where T : struct { _builder.Add(items); }
        public void FocpL7XMw<T>(nint pointer, int sizeInBytes) where T : struct { _builder.Add<T>(pointer, sizeInBytes); }
        public void uVKhcfKqr<T>(T[] items) where T : struct { _builder.Add(items); }
        public void UijP7FBNRQnaG(byte value) { _builder.AddByte(value); }
        public void Prep(int size, int additionalBytes) { _builder.Prep(size, additionalBytes); }
        public void PutByte(byte value) { _builder.PutByte(value); }
        public int GetOffset() { return _builder.Offset; }
        /// <summary>
        /// Writes the root offset. DataBuffer then holds the finished data from its Position
        /// onward.
        /// </summary>
        public void Finish(int rootTable) { _builder.Finish(rootTable); }
        public ByteBuffer DataBuffer() { return new ByteBuffer(_builder.DataBuffer); }
    }

    public struct FieldAccessor
    {
        private readonly Table _table;
        private readonly ByteBuffer _buffer;
        /// <summary>
        /// position is the table's absolute start in the buffer.
        /// </summary>
        public FieldAccessor(int position, ByteBuffer buffer) { _table = new Table(position, buffer.Inner); _buffer = buffer; }
        public int CdE9fzoPgjcDceqx() { return _table.bb_pos; }
        public ByteBuffer xWGZ3UIaYs05() { return _buffer; }
        /// <summary>
        /// Returns 0 when the field is absent, for example when the vtable is shorter than
        /// vtableOffset. Otherwise it returns the field's offset relative to the table start.
        /// </summary>
        public int acz(int vtableOffset) { return _table.__offset(vtableOffset); }
        public int ggG8eEKA_6J90vuo(int offset) { return _table.__indirect(offset); }
        public int Jn5CRrJdpd9E06(int offset) { return _table.__vector(offset); }
        public int acw(int offset) { return _table.__vector_len(offset); }
        /// <summary>
        /// Returns null when the field is absent.
        /// </summary>
        public T[] acx<T>(int vtableOffset) where T : struct { return _table.__vector_as_array<T>(vtableOffset); }
        public ArraySegment<byte>? act(int vtableOffset) { return _table.__vector_as_arraysegment(vtableOffset); }
    }

    public class BitReader
    {
        private readonly Verifier _verifier;
        /// <summary>
        /// Default package options set the limits on nesting depth and table count.
        /// </summary>
        public BitReader(ByteBuffer buffer) { _verifier = new Verifier(buffer.Inner, new Options()); }
        /// <summary>
        /// Checks no file identifier and expects no size prefix.
        /// </summary>
        public bool VerifyBuffer(dj verifyAction) { return _verifier.VerifyBuffer(null, false, (verifier, position) => verifyAction(this, position)); }
        public bool d0yDePUsw9IhmXJwdDfTap(uint tablePosition) { return _verifier.VerifyTableStart(tablePosition); }
        public bool abu(uint tablePosition) { return _verifier.VerifyTableEnd(tablePosition); }
        /// <summary>
        /// With required true, an absent field fails verification. With false, absence passes.
        /// </summary>
        public bool _sp0feqZvt3iOfMx7(uint tablePosition, short vtableOffset, ulong size, ulong alignment, bool required) { return _verifier.VerifyField(tablePosition, vtableOffset, size, alignment, required); }
        public bool acb(uint tablePosition, short vtableOffset, ulong elementSize, bool required) { return _verifier.VerifyVectorOfData(tablePosition, vtableOffset, elementSize, required); }
        public bool nQBhuHynzfJFV7Ejm(uint tablePosition, short vtableOffset, dj verifyAction, bool required) { return _verifier.VerifyTable(tablePosition, vtableOffset, (verifier, position) => verifyAction(this, position), required); }
    }
}
