/*
 * Reads and writes a tagged union of value kinds stored with FlatBuffers. Small accessor structs
 * read or change one field inside a ByteBuffer. Mutable box classes carry those values outside the
 * buffer. TaggedValue pairs a ValueKind with one payload object and picks the matching writer when
 * serializing, while FieldValidatorDispatch picks the matching verifier for a kind byte read from
 * a buffer. Data flows from buffer to accessor to box through ToBox and ToBlock, and from box to
 * builder through ReadBox and Deserialize. An accessor must be attached to a buffer position
 * before any read or write.
 */
using System;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// A 16-byte FlatBuffers struct view; its bytes sit inline at the attached offset with no
    /// vtable, so every byte is read and written by a direct index.
    /// </summary>
    public struct Uint128Value : ITable
    {
        /// <summary>
        /// Holds the buffer and start offset set by Attach; ReadByte and WriteByte are relative to
        /// its Offset, and a view that was never attached has no usable buffer.
        /// </summary>
        private StructView accessor;

        public byte ReadByte(int index)
        {
            // The index is relative to the struct start; only 0 to 15 belong to this value, and
            // nothing here checks the range.
            return accessor.Buffer.Get(accessor.Offset + index);
        }

        public static Offset<Uint128Value> Deserialize(FlatBufferBuilder builder, ByteBlock block)
        {
            // A null block maps to the default offset, whose Value is 0, so callers get the same
            // result as an absent value instead of an exception.
            if (block == null)
            {
                return default(Offset<Uint128Value>);
            }
            byte[] data = block.GetData();
            // The array must hold at least 16 entries; only the first 16 are written and a shorter
            // array throws on indexing.
            return WriteLittleEndian(builder, data);
        }

        public ByteBlock ToBlock()
        {
            ByteBlock block = new ByteBlock();
            // CopyTo swaps the new block's array for a fresh 16-byte one before filling it, so the
            // array set by the constructor is discarded.
            CopyTo(block);
            return block;
        }

        /// <summary>
        /// Sends the interface reset to Attach so both entry points set the same view.
        /// </summary>
        void ITable.Reset(int position, ByteBuffer buffer) { Attach(position, buffer); }

        public void Attach(int position, ByteBuffer buffer)
        {
            accessor = new StructView(position, buffer);
        }

        /// <summary>
        /// Attach changes this instance and the returned value is a copy taken afterwards, so both
        /// point at the same buffer position.
        /// </summary>
        public Uint128Value Wrap(int position, ByteBuffer buffer)
        {
            Attach(position, buffer);
            return this;
        }

        public static Offset<Uint128Value> WriteLittleEndian(FlatBufferBuilder builder, byte[] bytes)
        {
            // Alignment 1 with 16 extra bytes reserves room for the byte writes below; a struct
            // made only of bytes needs no padding.
            builder.Prep(1, 16);
            // The builder grows back to front, so pushing bytes[15] first and bytes[0] last leaves
            // bytes[0] at the lowest address; input 01 02 … 10 reads back with ReadByte(0) equal
            // to 01 and ReadByte(15) equal to 10.
            for (int index = 16; index > 0; index--)
            {
                builder.PutByte(bytes[index - 1]);
            }
            // Taken right after the last PutByte, builder.Offset marks the start of these 16
            // bytes.
            return new Offset<Uint128Value>(builder.Offset);
        }

        public void CopyTo(ByteBlock block)
        {
            // A new array replaces whatever the block held, so code still holding the old array
            // from GetData does not see the copied bytes.
            block.SetData(new byte[16]);
            for (int index = 0; index < 16; index++)
            {
                // GetData returns the array set just above, so each pass fills that same array.
                block.GetData()[index] = ReadByte(index);
            }
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Target()
        {
            // Returns the shared buffer itself; changes made through WriteByte show up in it.
            return accessor.Buffer;
        }

        public void WriteByte(int index, byte value)
        {
            // Changes the shared buffer in place, so any other view attached to the same position
            // sees the new byte.
            accessor.Buffer.PutByte((accessor.Offset + index), value);
        }
    }

    /// <summary>
    /// Holds the bytes of a Uint128Value outside a buffer; GetData and SetData pass the array by
    /// reference, so callers can change its contents directly.
    /// </summary>
    public class ByteBlock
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

        public ByteBlock()
        {
            // Starts with 16 zero bytes, so Deserialize on a new block writes a zero value rather
            // than failing on a short array.
            SetData(new byte[16]);
        }
    }

    /// <summary>
    /// A table view with a single ulong field in slot 0; reads and in-place writes go through the
    /// table's vtable rather than a fixed offset.
    /// </summary>
    public struct UInt64Value : ITable
    {
        /// <summary>
        /// The FlatBuffers Table helper; __offset resolves a field through the vtable found from
        /// bb_pos.
        /// </summary>
        private Table table;

        public static UInt64Value ReadFrom(ByteBuffer buffer, UInt64Value value)
        {
            // The root entry at buffer.Position is an offset relative to itself; Position 0
            // holding 12 binds the table at byte 12.
            return value.Bind((buffer.GetInt(buffer.Position) + buffer.Position), buffer);
        }

        public static void Initialize()
        {
            // Only references a FlatBufferConstants member named after the runtime version the
            // generated code expects, so a build against a differing runtime fails to compile.
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        public bool TrySetValue(ulong value)
        {
            // ushort.MaxValue & 4 is simply 4, the vtable slot of field 0 after the vtable-size
            // and table-size entries; __offset gives 0 when the vtable has no entry for it.
            int offset = table.__offset(ushort.MaxValue & 4);
            // AddUlong leaves out a value equal to its default 0, so a table serialized with 0 has
            // no slot and this returns false without writing; only a field already stored can be
            // changed in place.
            if (offset != 0)
            {
                table.bb.PutUlong((offset + table.bb_pos), value);
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ulong GetValue()
        {
            int offset = table.__offset(ushort.MaxValue & 4);
            if (offset == 0)
            {
                // An absent field reads as the default 0, which also covers a table written with
                // 0; checked has no effect on a constant.
                return checked((ulong)0uL);
            }
            return table.bb.GetUlong(offset + table.bb_pos);
        }

        public UInt64Value Bind(int position, ByteBuffer buffer)
        {
            // Same pattern as Uint128Value.Wrap: this instance is changed and a copy of it is
            // returned.
            Attach(position, buffer);
            return this;
        }

        void ITable.Reset(int position, ByteBuffer buffer) { Attach(position, buffer); }

        public void Attach(int position, ByteBuffer buffer)
        {
            table = new Table(position, buffer);
        }

        public void WriteTo(UInt64Box box)
        {
            // Copies the current value into the box, so later changes to the box do not touch the
            // buffer.
            box.SetValue(GetValue());
        }

        public static Offset<UInt64Value> ReadBox(FlatBufferBuilder builder, UInt64Box box)
        {
            if (box == null)
            {
                // A null box yields the default offset with Value 0, which TaggedValue.Serialize
                // passes on unchanged.
                return default(Offset<UInt64Value>);
            }
            return Serialize(builder, box.GetValue());
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Target()
        {
            return table.bb;
        }

        /// <summary>
        /// Opens a table with one field slot; WriteValue and then Finish must follow on the same
        /// builder with no other table started in between.
        /// </summary>
        public static void WriteHeader(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }

        public static void WriteValue(FlatBufferBuilder builder, ulong value)
        {
            // Slot 0 with default 0uL: the builder omits the field when value is 0 unless the
            // builder forces defaults.
            builder.AddUlong(0, value, 0uL);
        }

        public UInt64Box ToBox()
        {
            UInt64Box box = new UInt64Box();
            WriteTo(box);
            return box;
        }

        public static Offset<UInt64Value> Serialize(FlatBufferBuilder builder, ulong value)
        {
            // Runs the same sequence as WriteHeader, WriteValue and Finish; value 5 gives a table
            // whose slot 0 holds 5, while value 0 gives an empty table that still reads back as 0.
            builder.StartTable(1);
            WriteValue(builder, value);
            return Finish(builder);
        }

        public static UInt64Value Create(ByteBuffer buffer)
        {
            // Reads the root offset at buffer.Position, so the buffer must be positioned at the
            // start of the root entry.
            return ReadFrom(buffer, new UInt64Value());
        }

        public static Offset<UInt64Value> Finish(FlatBufferBuilder builder)
        {
            // EndTable writes the vtable and returns the offset of the finished table.
            return new Offset<UInt64Value>(builder.EndTable());
        }
    }

    /// <summary>
    /// Mutable holder for a ulong outside any buffer, used as the object form of UInt64Value.
    /// </summary>
    public class UInt64Box
    {
        private ulong value;

        public UInt64Box()
        {
            SetValue(0uL);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetValue(ulong newValue)
        {
            value = newValue;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ulong GetValue()
        {
            return value;
        }
    }

    public static class BlockChecker8
    {
        public static bool IsValid(IVerifier verifier, uint position)
        {
            // Checks the table header, then the field at vtable offset 4 with size 8 and alignment
            // 8 as optional, then the table end; && stops at the first failure.
            return verifier.VerifyTableStart(position) && verifier.VerifyField(position, 4, 8uL, 8uL, false) && verifier.VerifyTableEnd(position);
        }
    }

    /// <summary>
    /// A one-field bool table view laid out like UInt64Value, with a single byte in slot 0.
    /// </summary>
    public struct BoolValue2 : ITable
    {
        private Table table;

        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Target()
        {
            return table.bb;
        }

        public BoolValue2 Bind(int position, ByteBuffer buffer)
        {
            Attach(position, buffer);
            return this;
        }

        public static BoolValue2 ReadFrom(ByteBuffer buffer, BoolValue2 value)
        {
            // Same root lookup as UInt64Value.ReadFrom: the int at Position plus Position gives
            // the table start.
            return value.Bind((buffer.GetInt(buffer.Position) + buffer.Position), buffer);
        }

        public static Offset<BoolValue2> Serialize(FlatBufferBuilder builder, bool value)
        {
            builder.StartTable(1);
            WriteValue(builder, value);
            return Finish(builder);
        }

        public static void Initialize()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        void ITable.Reset(int position, ByteBuffer buffer) { Attach(position, buffer); }

        public void Attach(int position, ByteBuffer buffer)
        {
            table = new Table(position, buffer);
        }

        public static void WriteValue(FlatBufferBuilder builder, bool value)
        {
            // Default false: a false value is omitted, so such a table has no slot for TrySetValue
            // to change.
            builder.AddBool(0, value, false);
        }

        public bool TrySetValue(bool value)
        {
            // Returns false when the field was omitted, which happens for a table written with
            // false.
            int offset = table.__offset(ushort.MaxValue & 4);
            if (offset != 0)
            {
                // Stores true as 1 and false as 0 in the single byte.
                table.bb.PutByte((offset + table.bb_pos), (byte)((value != false) ? 1 : 0));
                return true;
            }
            return false;
        }

        public static void WriteHeader(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }

        public void WriteTo(BoolBox box)
        {
            box.SetValue(GetValue());
        }

        public BoolBox ToBox()
        {
            BoolBox box = new BoolBox();
            WriteTo(box);
            return box;
        }

        public static Offset<BoolValue2> ReadBox(FlatBufferBuilder builder, BoolBox box)
        {
            if (box == null)
            {
                return default(Offset<BoolValue2>);
            }
            return Serialize(builder, box.GetValue());
        }

        public static BoolValue2 Create(ByteBuffer buffer)
        {
            return ReadFrom(buffer, new BoolValue2());
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool GetValue()
        {
            int offset = table.__offset(ushort.MaxValue & 4);
            if (offset == 0)
            {
                return false;
            }
            // Any non-zero byte reads as true, so a stored 2 also gives true.
            return table.bb.Get(offset + table.bb_pos) != 0;
        }

        public static Offset<BoolValue2> Finish(FlatBufferBuilder builder)
        {
            return new Offset<BoolValue2>(builder.EndTable());
        }
    }

    public class BoolBox
    {
        private bool value;

        public BoolBox()
        {
            SetValue(false);
        }

        [System.Runtime.CompilerServices.SpecialName]
        public bool GetValue()
        {
            return value;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetValue(bool newValue)
        {
            value = newValue;
        }
    }

    public static class BoolBlockChecker
    {
        public static bool IsValidBool(IVerifier verifier, uint position)
        {
            // The same layout check as BlockChecker8, but for a one-byte field with size and
            // alignment 1.
            return verifier.VerifyTableStart(position) && verifier.VerifyField(position, 4, 1uL, 1uL, false) && verifier.VerifyTableEnd(position);
        }
    }

    /// <summary>
    /// The kind names which payload type the object is expected to carry; only the From factories
    /// set the two together, and Serialize relies on that pairing.
    /// </summary>
    public class TaggedValue
    {
        private ValueKind kind;
        /// <summary>
        /// Typed as object so one field can hold any payload kind; the typed getters cast it back.
        /// </summary>
        private object payload;

        public Handle GetHandle()
        {
            // Yields null when the payload is not a Handle, including when the kind says something
            // else.
            return this.As<Handle>();
        }

        public RecordHolder GetRecordHolder()
        {
            return this.As<RecordHolder>();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetPayload(object value)
        {
            payload = value;
        }

        public static TaggedValue FromEmptyTableBuilder(EmptyTableBuilder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.EmptyTable);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromUInt64Box(UInt64Box value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.UInt64);
            tagged.SetPayload(value);
            return tagged;
        }

        public IntegerHolder GetIntegerHolder()
        {
            return this.As<IntegerHolder>();
        }

        public OptionalUIntValue GetOptionalUIntValue()
        {
            return this.As<OptionalUIntValue>();
        }

        public IntHolder GetIntHolder()
        {
            return this.As<IntHolder>();
        }

        public UInt64Box GetUInt64Box()
        {
            return this.As<UInt64Box>();
        }

        public ByteSequenceHolder GetByteSequenceHolder()
        {
            return this.As<ByteSequenceHolder>();
        }

        public static TaggedValue FromItemHolder(ItemHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Item);
            tagged.SetPayload(value);
            return tagged;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void SetKind(ValueKind value)
        {
            kind = value;
        }

        /// <summary>
        /// A new value has kind None and no payload, which Serialize turns into 0.
        /// </summary>
        public TaggedValue()
        {
            SetKind(ValueKind.None);
            SetPayload(null);
        }

        public static TaggedValue FromByteSequenceHolder(ByteSequenceHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Blob);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromIntegerHolder(IntegerHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Integer);
            tagged.SetPayload(value);
            return tagged;
        }

        public UIntUShortHolder GetUIntUShortHolder()
        {
            return this.As<UIntUShortHolder>();
        }

        public static TaggedValue FromByteBufferHolder(ByteBufferHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.ByteBuffer);
            tagged.SetPayload(value);
            return tagged;
        }

        public EmptyTableBuilder GetEmptyTableBuilder()
        {
            return this.As<EmptyTableBuilder>();
        }

        public static TaggedValue FromRecordBuffer(RecordBuffer value)
        {
            TaggedValue tagged = new TaggedValue();
            // The SessionTable kind is paired with a RecordBuffer payload here, and Serialize
            // reads it back through GetRecordBuffer.
            tagged.SetKind(ValueKind.SessionTable);
            tagged.SetPayload(value);
            return tagged;
        }

        public CounterHolder GetCounterHolder()
        {
            return this.As<CounterHolder>();
        }

        public ByteBufferHolder GetByteBufferHolder()
        {
            return this.As<ByteBufferHolder>();
        }

        public static TaggedValue FromOptionalUIntValue(OptionalUIntValue value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.OptionalUInt);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromUIntValue(UIntValue value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.UIntValue);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromHandle(Handle value)
        {
            TaggedValue tagged = new TaggedValue();
            // The LicenseTable kind carries a Handle, which Serialize writes through
            // Section.CreateFrom.
            tagged.SetKind(ValueKind.LicenseTable);
            tagged.SetPayload(value);
            return tagged;
        }

        public UIntHolder GetUIntHolder()
        {
            return this.As<UIntHolder>();
        }

        /// <summary>
        /// Returns the raw offset so one method serves every kind; each case fetches the payload
        /// through its typed getter, which yields null when the payload has another type.
        /// </summary>
        public static int Serialize(FlatBufferBuilder builder, TaggedValue value)
        {
            switch (value.GetKind())
            {
                case ValueKind.Item:
                {
                    return ItemTable.Pack(builder, value.GetItemHolder()).Value;
                }
                case ValueKind.Int:
                {
                    return IntField.WriteFromHolder(builder, value.GetIntHolder()).Value;
                }
                case ValueKind.ByteBuffer:
                {
                    return LicenseSegment.Write(builder, value.GetByteBufferHolder()).Value;
                }
                case ValueKind.SessionTable:
                {
                    return ExtendedRecord.WriteRecord(builder, value.GetRecordBuffer()).Value;
                }
                case ValueKind.LicenseTable:
                {
                    return Section.CreateFrom(builder, value.GetHandle()).Value;
                }
                case ValueKind.UInt:
                {
                    return UIntField.WriteFromHolder(builder, value.GetUIntHolder()).Value;
                }
                case ValueKind.Counter:
                {
                    return CounterField.WriteFromHolder(builder, value.GetCounterHolder()).Value;
                }
                case ValueKind.UIntUShort:
                {
                    return UIntUShortField.WriteFromHolder(builder, value.GetUIntUShortHolder()).Value;
                }
                case ValueKind.EmptyTable:
                {
                    return EmptyTable2.Pack(builder, value.GetEmptyTableBuilder()).Value;
                }
                case ValueKind.Entry:
                {
                    return FlatTable.PackFrom(builder, value.GetTableBuilder()).Value;
                }
                case ValueKind.UIntValue:
                {
                    return UIntTable.Pack(builder, value.GetUIntValue()).Value;
                }
                case ValueKind.Integer:
                {
                    return IntegerField.Write(builder, value.GetIntegerHolder()).Value;
                }
                case ValueKind.OptionalUInt:
                {
                    return OptionalUIntTable.Pack(builder, value.GetOptionalUIntValue()).Value;
                }
                case ValueKind.UInt64:
                {
                    // With a null box, ReadBox returns the default offset, so this case yields 0.
                    return UInt64Value.ReadBox(builder, value.GetUInt64Box()).Value;
                }
                case ValueKind.Record:
                {
                    return RecordField.WriteFromHolder(builder, value.GetRecordHolder()).Value;
                }
                case ValueKind.Blob:
                {
                    return ByteSequence.WriteBuffer(builder, value.GetByteSequenceHolder()).Value;
                }
                default:
                {
                    // None and any kind without a case give 0, the same number an absent offset
                    // has.
                    return 0;
                }
            }
        }

        public RecordBuffer GetRecordBuffer()
        {
            return this.As<RecordBuffer>();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public ValueKind GetKind()
        {
            return kind;
        }

        public static TaggedValue FromUIntUShortHolder(UIntUShortHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.UIntUShort);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromRecordHolder(RecordHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Record);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromCounterHolder(CounterHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Counter);
            tagged.SetPayload(value);
            return tagged;
        }

        public UIntValue GetUIntValue()
        {
            return this.As<UIntValue>();
        }

        /// <summary>
        /// The as cast returns null for a null payload and for a payload of another type, rather
        /// than throwing.
        /// </summary>
        public T As<T>() where T : class
        {
            return GetPayload() as T;
        }

        public static TaggedValue FromUIntHolder(UIntHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.UInt);
            tagged.SetPayload(value);
            return tagged;
        }

        public static TaggedValue FromTableBuilder(TableBuilder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Entry);
            tagged.SetPayload(value);
            return tagged;
        }

        public TableBuilder GetTableBuilder()
        {
            return this.As<TableBuilder>();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public object GetPayload()
        {
            return payload;
        }

        public static TaggedValue FromIntHolder(IntHolder value)
        {
            TaggedValue tagged = new TaggedValue();
            tagged.SetKind(ValueKind.Int);
            tagged.SetPayload(value);
            return tagged;
        }

        public ItemHolder GetItemHolder()
        {
            return this.As<ItemHolder>();
        }
    }

    /// <summary>
    /// Picks a buffer verifier from the stored kind byte; it serves the same kinds that Serialize
    /// writes.
    /// </summary>
    public static class FieldValidatorDispatch
    {
        /// <summary>
        /// The byte is cast to ValueKind without a range check, so any value without a case is
        /// reported as valid.
        /// </summary>
        public static bool ValidateByKind(IVerifier verifier, byte kind, uint position)
        {
            // Starts true so that unknown kinds pass; each case replaces it with its verifier's
            // result.
            bool result = true;
            switch ((ValueKind)kind)
            {
                case ValueKind.Item:
                {
                    result = ItemVerifier.Verify(verifier, position);
                    break;
                }
                case ValueKind.Int:
                {
                    result = IntWriteChecks.Verify(verifier, position);
                    break;
                }
                case ValueKind.ByteBuffer:
                {
                    result = LayoutValidator.CheckHeader(verifier, position);
                    break;
                }
                case ValueKind.SessionTable:
                {
                    result = RecordValidator.IsValidRecord(verifier, position);
                    break;
                }
                case ValueKind.LicenseTable:
                {
                    result = Alignment4Checks.IsValidLayout4(verifier, position);
                    break;
                }
                case ValueKind.UInt:
                {
                    result = UIntWriteChecks.Verify(verifier, position);
                    break;
                }
                case ValueKind.Counter:
                {
                    result = ByteWriteChecks.Verify(verifier, position);
                    break;
                }
                case ValueKind.UIntUShort:
                {
                    result = WordChecks.Verify(verifier, position);
                    break;
                }
                case ValueKind.EmptyTable:
                {
                    result = ByteVectorVerifier.Verify(verifier, position);
                    break;
                }
                case ValueKind.Entry:
                {
                    result = FlagsTableVerifier.Verify(verifier, position);
                    break;
                }
                case ValueKind.UIntValue:
                {
                    result = UIntTableVerifier.Verify(verifier, position);
                    break;
                }
                case ValueKind.Integer:
                {
                    result = IntegerValidator.IsValidInteger(verifier, position);
                    break;
                }
                case ValueKind.OptionalUInt:
                {
                    result = LongTableVerifier.Verify(verifier, position);
                    break;
                }
                case ValueKind.UInt64:
                {
                    // Uses the 8-byte check because the UInt64 payload is written as a single
                    // ulong table field.
                    result = BlockChecker8.IsValid(verifier, position);
                    break;
                }
                case ValueKind.Record:
                {
                    result = RecordChecks.Verify(verifier, position);
                    break;
                }
                case ValueKind.Blob:
                {
                    result = FlagPredicate.IsFlagSet(verifier, position);
                    break;
                }
                default:
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
    }
}
