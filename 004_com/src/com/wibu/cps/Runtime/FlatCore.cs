// The FlatBuffers core under the names this runtime's files call; each member hands on to the
// Google.FlatBuffers package. Where callers use two names for one member, both are here.
using System;
using Google.FlatBuffers;
using FlatByteBuffer = Google.FlatBuffers.ByteBuffer;

namespace com.wibu.cps.Runtime
{
    public static class ErrorHelper
    {
        /// <summary>
        /// The version check: fails to compile against another version of the FlatBuffers package.
        /// </summary>
        public static void CheckVersion() { FlatBufferConstants.FLATBUFFERS_25_2_10(); }
        /// <summary>
        /// These names and CheckVersion all run the same check, so any of them can be called.
        /// </summary>
        public static void ValidateVersion() { CheckVersion(); }
        public static void agv() { CheckVersion(); }
        public static void Check() { CheckVersion(); }
    }

    /// <summary>
    /// Members differ only in name within each group. Each reads or writes one little-endian value
    /// at an absolute index and leaves Position unchanged.
    /// </summary>
    public class ByteBuffer2
    {
        internal readonly FlatByteBuffer Inner;
        internal ByteBuffer2(FlatByteBuffer inner) { Inner = inner; }
        public ByteBuffer2(byte[] data) : this(new FlatByteBuffer(data)) { }
        /// <summary>
        /// In a finished builder's buffer this is where the data starts.
        /// </summary>
        public int Position() { return Inner.Position; }
        public int GetPosition() { return Inner.Position; }
        public int afm() { return Inner.Position; }
        /// <summary>
        /// The length of the whole backing buffer, not of the data from Position. With length 1024
        /// and Position 1000, ToSizedArray returns 24 bytes.
        /// </summary>
        public int Xh02QB00haMp_geD() { return Inner.Length; }
        /// <summary>
        /// Copies length bytes from start, independent of Position.
        /// </summary>
        public byte[] B9GXOBZYTHl1w(int start, int length) { return Inner.ToArray(start, length); }
        public byte[] ToSizedArray() { return Inner.ToSizedArray(); }
        public byte Get(int index) { return Inner.Get(index); }
        public byte GetByte(int index) { return Inner.Get(index); }
        public byte ReadByte(int index) { return Inner.Get(index); }
        public byte vK8YGHYrm(int index) { return Inner.Get(index); }
        public sbyte qoZhXkbe4iOaj8(int index) { return Inner.GetSbyte(index); }
        public short gdHAr5V2lZOFhw(int index) { return Inner.GetShort(index); }
        public ushort aff(int index) { return Inner.GetUshort(index); }
        public int GetInt(int index) { return Inner.GetInt(index); }
        public int ReadInt32(int index) { return Inner.GetInt(index); }
        public int immLlHl8LYmp(int index) { return Inner.GetInt(index); }
        public uint GetUint(int index) { return Inner.GetUint(index); }
        public uint GetUInt(int index) { return Inner.GetUint(index); }
        public uint ReadUInt32(int index) { return Inner.GetUint(index); }
        public uint IKMamIq1PU1MQ(int index) { return Inner.GetUint(index); }
        public ulong GetUlong(int index) { return Inner.GetUlong(index); }
        public void Put(int index, byte value) { Inner.PutByte(index, value); }
        public void PutByte(int index, byte value) { Inner.PutByte(index, value); }
        public void WriteByte(int index, byte value) { Inner.PutByte(index, value); }
        public void OL2PoGj_4(int index, byte value) { Inner.PutByte(index, value); }
        public void BSLLVlRvr6irZ8P(int index, ushort value) { Inner.PutUshort(index, value); }
        public void PutInt(int index, int value) { Inner.PutInt(index, value); }
        public void WCYWXh8qCZH9(int index, int value) { Inner.PutInt(index, value); }
        public void PutUint(int index, uint value) { Inner.PutUint(index, value); }
        public void PutUInt(int index, uint value) { Inner.PutUint(index, value); }
        public void WriteUInt32(int index, uint value) { Inner.PutUint(index, value); }
        public void aiiBfSXreLY9e(int index, uint value) { Inner.PutUint(index, value); }
        public void PutUlong(int index, ulong value) { Inner.PutUlong(index, value); }
    }

    /// <summary>
    /// Paired names call the same package member.
    /// </summary>
    public class Builder
    {
        private readonly FlatBufferBuilder _builder;
        public Builder(int initialSize) { _builder = new FlatBufferBuilder(initialSize); }
        /// <summary>
        /// numFields is the vtable slot count. Field indexes passed to the Add calls run from 0 to
        /// numFields - 1.
        /// </summary>
        public void StartTable(int numFields) { _builder.StartTable(numFields); }
        public void oCJhIWUMHilG2wPm(int numFields) { _builder.StartTable(numFields); }
        public int EndTable() { return _builder.EndTable(); }
        public int LrVBhBNQ84HJqY() { return _builder.EndTable(); }
        public void StartVector(int elementSize, int count, int alignment) { _builder.StartVector(elementSize, count, alignment); }
        /// <summary>
        /// Returns the vector's offset. Call this before starting any other table or vector.
        /// </summary>
        public ObjectOffset EndVector() { return new ObjectOffset(_builder.EndVector().Value); }
        /// <summary>
        /// Must be called outside a table. Between StartTable and EndTable the package throws
        /// InvalidOperationException.
        /// </summary>
        public OptionsBlock Jr0lZ18uXz5uNHSfzS(string text) { return new OptionsBlock(_builder.CreateString(text).Value); }
        /// <summary>
        /// In these Add overloads with a field, a value equal to defaultValue is not written, and
        /// readers get the default back.
        /// </summary>
        public void AddBool(int field, bool value, bool defaultValue) { _builder.AddBool(field, value, defaultValue); }
        public void agp(int field, bool value, bool defaultValue) { _builder.AddBool(field, value, defaultValue); }
        public void AddByte(int field, byte value, byte defaultValue) { _builder.AddByte(field, value, defaultValue); }
        /// <summary>
        /// No field is given, so the byte goes inline, as used for vector elements.
        /// </summary>
        public void AddByte(byte value) { _builder.AddByte(value); }
        public void cyZ4vbiG9eU9lFD(int field, ushort value, ushort defaultValue) { _builder.AddUshort(field, value, defaultValue); }
        public void AddInt(int field, int value, int defaultValue) { _builder.AddInt(field, value, defaultValue); }
        public void wnoh1ftoTydq(int field, int value, int defaultValue) { _builder.AddInt(field, value, defaultValue); }
        public void AddUint(int field, uint value, uint defaultValue) { _builder.AddUint(field, value, defaultValue); }
        public void AddUInt32(int field, uint value, uint defaultValue) { _builder.AddUint(field, value, defaultValue); }
        public void _Xsj8_bZwQR7R(int field, uint value, uint defaultValue) { _builder.AddUint(field, value, defaultValue); }
        public void AddUlong(int field, ulong value, ulong defaultValue) { _builder.AddUlong(field, value, defaultValue); }
        public void AddOffset(int field, int offset, int defaultValue) { _builder.AddOffset(field, offset, defaultValue); }
        public void w09Skv5HfALXVFS(int field, int offset, int defaultValue) { _builder.AddOffset(field, offset, defaultValue); }
        /// <summary>
        /// The offset must equal the current builder offset, meaning the struct was the last thing
        /// written.
        /// </summary>
        public void AddStruct(int field, int offset, int defaultValue) { _builder.AddStruct(field, offset, defaultValue); }
        /// <summary>
        /// The Add calls align and reserve space before writing. The Put calls write into space an
        /// earlier Prep already reserved.
        /// </summary>
        public void AddArray<T>(T[] items) where T : struct { _builder.Add(items); }
        public void AddSegment<T>(ArraySegment<T> items) where T : struct { _builder.Add(items); }
        /// <summary>
        /// sizeInBytes counts bytes, not elements of T.
        /// </summary>
        public void AddFromPointer<T>(nint pointer, int sizeInBytes) where T : struct { _builder.Add<T>(pointer, sizeInBytes); }
        public void PutArray<T>(T[] items) where T : struct { _builder.Put(items); }
        public void PutSegment<T>(ArraySegment<T> items) where T : struct { _builder.Put(items); }
        public void PutPointer<T>(nint pointer, int sizeInBytes) where T : struct { _builder.Put<T>(pointer, sizeInBytes); }
        /// <summary>
        /// Aligns to size, measured after additionalBytes more are written.
        /// </summary>
        public void Prep(int size, int additionalBytes) { _builder.Prep(size, additionalBytes); }
        public void PutByte(byte value) { _builder.PutByte(value); }
        public int GetOffset() { return _builder.Offset; }
        /// <summary>
        /// Writes the root offset. DataBuffer then holds the finished data from its Position
        /// onward.
        /// </summary>
        public void Finish(int rootTable) { _builder.Finish(rootTable); }
        public ByteBuffer2 DataBuffer() { return new ByteBuffer2(_builder.DataBuffer); }
    }

    /// <summary>
    /// Built over a table's absolute start in the buffer.
    /// </summary>
    public struct TableAccessor
    {
        private readonly Table _table;
        private readonly ByteBuffer2 _buffer;
        public TableAccessor(int position, ByteBuffer2 buffer) { _table = new Table(position, buffer.Inner); _buffer = buffer; }
        public int Position() { return _table.bb_pos; }
        public int GetPosition() { return _table.bb_pos; }
        public int eKp6IaJ6IL4tWRYN() { return _table.bb_pos; }
        public ByteBuffer2 Buffer() { return _buffer; }
        public ByteBuffer2 GetBuffer() { return _buffer; }
        public ByteBuffer2 FzLXq34G6_Mc() { return _buffer; }
        /// <summary>
        /// These return 0 when the field is absent. Otherwise they return the field's offset
        /// relative to the table start.
        /// </summary>
        public int FieldOffset(int vtableOffset) { return _table.__offset(vtableOffset); }
        public int GetFieldOffset(int vtableOffset) { return _table.__offset(vtableOffset); }
        public int GetOffset(int vtableOffset) { return _table.__offset(vtableOffset); }
        public int aii(int vtableOffset) { return _table.__offset(vtableOffset); }
        /// <summary>
        /// Takes an absolute position and returns that position plus the offset stored there.
        /// </summary>
        public int Indirect(int offset) { return _table.__indirect(offset); }
        /// <summary>
        /// Takes an absolute position, such as Position() plus a field offset.
        /// </summary>
        public string kkyRUEDGevjI8R(int offset) { return _table.__string(offset); }
        /// <summary>
        /// The vector members take the field offset FieldOffset returns, relative to the table.
        /// GetVector gives the first element, just past the length.
        /// </summary>
        public int GetVector(int offset) { return _table.__vector(offset); }
        public int GetVectorStart(int offset) { return _table.__vector(offset); }
        public int GetVectorLength(int offset) { return _table.__vector_len(offset); }
        /// <summary>
        /// These return null when the field is absent.
        /// </summary>
        public T[] GetVectorArray<T>(int vtableOffset) where T : struct { return _table.__vector_as_array<T>(vtableOffset); }
        public T[] GetVectorAsArray<T>(int vtableOffset) where T : struct { return _table.__vector_as_array<T>(vtableOffset); }
        public T[] vuVIxD142pemPts0m4mLn5w<T>(int vtableOffset) where T : struct { return _table.__vector_as_array<T>(vtableOffset); }
        public ArraySegment<byte>? GetVectorSegment(int vtableOffset) { return _table.__vector_as_arraysegment(vtableOffset); }
        public ArraySegment<byte>? GetVectorAsSegment(int vtableOffset) { return _table.__vector_as_arraysegment(vtableOffset); }
        public ArraySegment<byte>? XQ2mgXFXJkz2Fcs6iKLVOcBPqtwC_Z(int vtableOffset) { return _table.__vector_as_arraysegment(vtableOffset); }
        /// <summary>
        /// The table the offset at this absolute position points to.
        /// </summary>
        public T Union<T>(int offset) where T : struct, ITable { T table = new T(); table.Reset(_table.__indirect(offset), _buffer); return table; }
    }

    /// <summary>
    /// Limits and checks of an IVerifier; ignoreDefaults has no counterpart in the package.
    /// </summary>
    public class VerifierOptions
    {
        /// <summary>
        /// ignoreDefaults lives only in this class, and nothing passes it on to _options.
        /// </summary>
        private readonly Options _options = new Options();
        private bool _ignoreDefaults;
        public int Wt7XJIvVyDMYkHGExA() { return _options.maxDepth; }
        /// <summary>
        /// maxDepth caps the table nesting depth. maxTables caps how many tables one verification
        /// may visit.
        /// </summary>
        public void agz(int maxDepth) { _options.maxDepth = maxDepth; }
        public int N8uJjYKh6opONlDolW2() { return _options.maxTables; }
        public void HBbt7STDBWQQLns9se(int maxTables) { _options.maxTables = maxTables; }
        /// <summary>
        /// The string end check can be read but not set here.
        /// </summary>
        public bool icXr11c0HwXxRhfocYhmsJKF() { return _options.stringEndCheck; }
        public bool jEn0J7DGiwwVGW0nb8PYl7YE() { return _options.alignmentCheck; }
        public void agy(bool alignmentCheck) { _options.alignmentCheck = alignmentCheck; }
        public void rEJewHH5HTQrCD3Dv5wKDzyP(bool ignoreDefaults) { _ignoreDefaults = ignoreDefaults; }
    }
}
