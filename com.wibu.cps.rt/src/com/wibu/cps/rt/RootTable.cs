/*
 * Reads and writes a FlatBuffers table of five fields (three nested byte-array tables and two
 * inline structs) and converts it to and from the mutable PageData and Payload objects. Writing
 * goes from PageData through RootTable.Pack, which packs each Payload with ByteArrayTable.Pack
 * before Create opens the root table and adds the two structs and three offsets. Reading goes from
 * GetRootAs through ReadRoot to Reset; after that the getters and UnPackTo read fields through
 * vtable slots 4 to 12. The static check classes run against a Verifier: FrameChecks checks that
 * five-slot layout and calls FlagChecks for each nested table, while HeaderValidator checks one
 * four-byte field at slot 4.
 */
using Google.FlatBuffers;
namespace com.wibu.cps.rt {
    public static class HeaderValidator {
        /// <summary>
        /// Returns true only if the table bounds check passes and slot 4, when present, holds a
        /// 4-byte field aligned to 4; the final false lets the field be absent.
        /// </summary>
        public static bool IsValidHeader(Verifier reader, uint tablePosition) {
            return reader.VerifyTableStart(tablePosition) && reader.VerifyField(tablePosition, 4, 4ul, 4ul, false) && reader.VerifyTableEnd(tablePosition);
        }
    }
    public struct RootTable : IFlatObject {
        /// <summary>
        /// Unset until Init, Reset or ReadRoot fills it; every getter reads its position and buffer
        /// from here.
        /// </summary>
        private Table accessor;
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteBlockSlot> Position() {
            // A zero from __offset means the field is absent. Every getter in this struct treats zero
            // as "return null" rather than reading at the table start.
            int offset = accessor.__offset(10);
            if (offset == 0) {
                return default(System.Nullable<ByteBlockSlot>);
            }
            // Slot 10 is field 3, which is written through AddStruct like Tint. It is bound
            // at the table position plus the offset, with no __indirect hop as the
            // byte-array fields use.
            return new System.Nullable<ByteBlockSlot>(new ByteBlockSlot().Bind(offset + accessor.bb_pos, accessor.bb));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Buffer() {
            // Returns the buffer the table reads from, not a copy, so writes through it show up in
            // later reads.
            return accessor.bb;
        }
        public static Offset<RootTable> Finish(FlatBufferBuilder builder) {
            // EndTable writes the vtable for the fields added since StartTable and returns the
            // table offset, so it must follow StartObject or the StartTable(5) in Create.
            return new Offset<RootTable>(builder.EndTable());
        }
        public static void AddCurrent(FlatBufferBuilder builder, Offset<ByteArrayTable> current) {
            // Field 2 is read back by Label() at slot 8 (4 + 2 × 2). A default offset of 0 equals
            // the default argument, so the builder skips it and Label() later returns null.
            builder.AddOffset(2, current.Value, 0);
        }
        public static RootTable GetRootAs(ByteBuffer buffer) {
            // Expects Position to point at the root offset; it starts from a default struct and
            // returns the copy that ReadRoot fills.
            return ReadRoot(buffer, default(RootTable));
        }
        public static void AddColor(FlatBufferBuilder builder, Offset<Color> color) {
            // Field index 4 is read back by Tint() at slot 12. It shares the AddStruct call
            // with AddPoint, unlike the three byte-array fields.
            builder.AddStruct(4, color.Value, 0);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Label() {
            int offset = accessor.__offset(8);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            // Title, Subtitle and Label go through __indirect, unlike Position and Tint,
            // which take the raw table-relative position.
            return new System.Nullable<ByteArrayTable>(new ByteArrayTable().Init(accessor.__indirect(offset + accessor.bb_pos), accessor.bb));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<Color> Tint() {
            int offset = accessor.__offset(12);
            if (offset == 0) {
                return default(System.Nullable<Color>);
            }
            return new System.Nullable<Color>(new Color().Bind(offset + accessor.bb_pos, accessor.bb));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Title() {
            // Slot 4 is field 0, written by AddHeader; Pack fills it from PageData.Title.
            int offset = accessor.__offset(4);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            return new System.Nullable<ByteArrayTable>(new ByteArrayTable().Init(accessor.__indirect(offset + accessor.bb_pos), accessor.bb));
        }
        public static void AddHeader(FlatBufferBuilder builder, Offset<ByteArrayTable> header) {
            builder.AddOffset(0, header.Value, 0);
        }
        public static void AddPoint(FlatBufferBuilder builder, Offset<ByteBlockSlot> point) {
            // Field 3 takes the offset that ByteBlockSlot.WriteFromBlockBox has just returned,
            // because a struct is stored inline at the spot where it is written.
            builder.AddStruct(3, point.Value, 0);
        }
        public static void StartObject(FlatBufferBuilder builder) {
            // Opens a table with room for field indexes 0 to 4; the Add methods and Finish must
            // follow, with every nested offset created before this call.
            builder.StartTable(5);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Subtitle() {
            // Slot 6 is field 1, written by AddDescription from PageData.Subtitle.
            int offset = accessor.__offset(6);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            return new System.Nullable<ByteArrayTable>(new ByteArrayTable().Init(accessor.__indirect(offset + accessor.bb_pos), accessor.bb));
        }
        /// <summary>
        /// A null data gives a default offset and writes nothing. The three byte arrays are packed
        /// before Create, so they already exist when Create starts the table with StartTable.
        /// </summary>
        public static Offset<RootTable> Pack(FlatBufferBuilder builder, PageData data) {
            if (data == null) {
                return default(Offset<RootTable>);
            }
            Offset<ByteArrayTable> titleOffset, subtitleOffset, nameOffset;
            if (data.Title() != null) {
                titleOffset = ByteArrayTable.Pack(builder, data.Title());
            } else {
                titleOffset = default(Offset<ByteArrayTable>);
            }
            if (data.Subtitle() != null) {
                subtitleOffset = ByteArrayTable.Pack(builder, data.Subtitle());
            } else {
                subtitleOffset = default(Offset<ByteArrayTable>);
            }
            if (data.Name() != null) {
                nameOffset = ByteArrayTable.Pack(builder, data.Name());
            } else {
                nameOffset = default(Offset<ByteArrayTable>);
            }
            // Title, Subtitle and Name go to fields 0, 1 and 2, read back as Title, Subtitle and
            // Label. data.Color() goes to the struct at slot 10 and data.Tint() to the struct at
            // slot 12.
            return Create(builder, titleOffset, subtitleOffset, nameOffset, data.Color(), data.Tint());
        }
        public void Init(int position, ByteBuffer buffer) {
            // Changes only this struct value; other copies of the RootTable keep their old
            // position.
            accessor = new Table(position, buffer);
        }
        public static RootTable ReadRoot(ByteBuffer buffer, RootTable table) {
            // The root position is the value GetInt reads at Position plus Position itself. For
            // example, a value of 12 read with Position at 8 puts the table at 20.
            return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }
        public static void AddDescription(FlatBufferBuilder builder, Offset<ByteArrayTable> description) {
            builder.AddOffset(1, description.Value, 0);
        }
        public static void EnsureInitialized() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }
        public PageData UnPack() {
            // UnPackTo overwrites the Color and Tint objects that the PageData constructor
            // created, setting them to null when slot 10 or 12 is absent.
            PageData data = new PageData();
            UnPackTo(data);
            return data;
        }
        public static Offset<RootTable> Create(FlatBufferBuilder builder, Offset<ByteArrayTable> header, Offset<ByteArrayTable> description, Offset<ByteArrayTable> current, ByteBlockBox point, Metadata tint) {
            // Each struct is written and added at once, the color struct before the point struct,
            // and FrameChecks sizes them at 64 and 16 bytes. The three offsets must already be in
            // the builder, because no other object can be started while this table is open.
            builder.StartTable(5);
            AddColor(builder, Color.WriteFromMetadata(builder, tint));
            AddPoint(builder, ByteBlockSlot.WriteFromBlockBox(builder, point));
            AddCurrent(builder, current);
            AddDescription(builder, description);
            AddHeader(builder, header);
            return Finish(builder);
        }
        public RootTable Reset(int position, ByteBuffer buffer) {
            // Returns this after Init, so a caller holding a struct copy gets the updated value;
            // ReadRoot depends on that return.
            Init(position, buffer);
            return this;
        }
        public void UnPackTo(PageData data) {
            // Each getter runs twice, once for HasValue and once for Value. An absent field sets
            // the matching PageData property to null.
            data.SetTitle(Title().HasValue ? Title().Value.UnPack() : null);
            data.SetSubtitle(Subtitle().HasValue ? Subtitle().Value.UnPack() : null);
            data.SetName(Label().HasValue ? Label().Value.UnPack() : null);
            data.SetColor(Position().HasValue ? Position().Value.CreateBlockBox() : null);
            data.SetTint(Tint().HasValue ? Tint().Value.CreateMetadata() : null);
        }
    }
    /// <summary>
    /// Mutable form of RootTable: Pack reads it through the getters, and UnPackTo writes it through
    /// the setters.
    /// </summary>
    public class PageData {
        private Payload title;
        private Payload subtitle;
        private Payload name;
        /// <summary>
        /// Packed into the slot-10 struct through AddPoint, not into the field that AddColor
        /// writes.
        /// </summary>
        private ByteBlockBox color;
        /// <summary>
        /// Packed into the slot-12 struct through AddColor.
        /// </summary>
        private Metadata tint;
        [System.Runtime.CompilerServices.SpecialName]
        public Payload Title() {
            return title;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetSubtitle(Payload value) {
            subtitle = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetName(Payload value) {
            name = value;
        }
        public PageData() {
            // The byte-array properties start null, so Pack leaves those fields out. Color and
            // Tint start as new objects, so Create writes both structs.
            SetTitle(null);
            SetSubtitle(null);
            SetName(null);
            SetColor(new ByteBlockBox());
            SetTint(new Metadata());
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ByteBlockBox Color() {
            return color;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetTitle(Payload value) {
            title = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Metadata Tint() {
            return tint;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetTint(Metadata value) {
            tint = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Payload Name() {
            return name;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetColor(ByteBlockBox value) {
            color = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public Payload Subtitle() {
            return subtitle;
        }
    }
    public static class FrameChecks {
        public static bool IsValidFrame(Verifier reader, uint tablePosition) {
            // Checks slots 4, 6 and 8 as optional nested tables with FlagChecks.IsFlagSet, slot 10
            // as a 16-byte field and slot 12 as a 64-byte field, both aligned to 1. The && chain
            // stops at the first check that fails.
            return reader.VerifyTableStart(tablePosition) && reader.VerifyTable(tablePosition, 4, new VerifyTableAction(FlagChecks.IsFlagSet), false) && reader.VerifyTable(tablePosition, 6, new VerifyTableAction(FlagChecks.IsFlagSet), false) && reader.VerifyTable(tablePosition, 8, new VerifyTableAction(FlagChecks.IsFlagSet), false) && reader.VerifyField(tablePosition, 10, 16ul, 1ul, false) && reader.VerifyField(tablePosition, 12, 64ul, 1ul, false) && reader.VerifyTableEnd(tablePosition);
        }
    }
    /// <summary>
    /// Table holding one byte vector in field 0 (slot 4). Pack builds it from a Payload, and the
    /// getters read it back.
    /// </summary>
    public struct ByteArrayTable : IFlatObject {
        private Table accessor;
        public static void AddData(FlatBufferBuilder builder, VectorOffset data) {
            // An offset value of 0 equals the default and is skipped, which leaves slot 4 absent
            // so Length returns 0.
            builder.AddOffset(0, data.Value, 0);
        }
        public void Assign(int position, ByteBuffer buffer) {
            accessor = new Table(position, buffer);
        }
        /// <summary>
        /// Each Create*Bytes helper brackets its write with StartVector, with an element size
        /// of 1 and an alignment of 1, and EndVector.
        /// </summary>
        public static VectorOffset CreateBytes(FlatBufferBuilder builder, System.ArraySegment<byte> bytes) {
            builder.StartVector(1, bytes.Count, 1);
            builder.Add<byte>(bytes);
            return builder.EndVector();
        }
        public static Offset<ByteArrayTable> CreateVector(FlatBufferBuilder builder, VectorOffset data) {
            // Opens a one-slot table, stores the vector offset in field 0 and closes it with
            // EndVector, which ends the table. The vector must be built before this call.
            builder.StartTable(1);
            AddData(builder, data);
            return EndVector(builder);
        }
        public static void AddLength(FlatBufferBuilder builder, int length) {
            // Starts a byte vector of length elements; the caller then adds the bytes and calls
            // builder.EndVector.
            builder.StartVector(1, length, 1);
        }
        public static void StartVector(FlatBufferBuilder builder) {
            // Opens the one-slot table that AddData fills and EndVector closes.
            builder.StartTable(1);
        }
        public byte[] Data() {
            return accessor.__vector_as_array<byte>(4);
        }
        public static void EnsureInitialized() {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }
        public static VectorOffset CreateSlice(FlatBufferBuilder builder, nint pointer, int length) {
            builder.StartVector(1, length, 1);
            // Copies length bytes from the native pointer, which must stay valid for the call.
            builder.Add<byte>(pointer, length);
            return builder.EndVector();
        }
        public byte ByteAt(int index) {
            // __vector skips the length prefix to the first element, so index 2 reads the byte two
            // past it. An absent vector yields 0, and no check against Length() is made here.
            int offset = accessor.__offset(4);
            if (offset == 0) {
                return 0;
            }
            return accessor.bb.Get(accessor.__vector(offset) + index);
        }
        public Payload UnPack() {
            Payload payload = new Payload();
            UnPackTo(payload);
            return payload;
        }
        public static Offset<ByteArrayTable> EndVector(FlatBufferBuilder builder) {
            return new Offset<ByteArrayTable>(builder.EndTable());
        }
        public void UnPackTo(Payload payload) {
            // Always sets a new list, so a table without a vector unpacks to an empty list, not
            // null. Bytes are copied one at a time through ByteAt, and Length() is read again on
            // each pass.
            payload.SetItems(new System.Collections.Generic.List<byte>());
            for (int index = 0; index < Length(); index++) {
                payload.Items().Add(ByteAt(index));
            }
        }
        public System.Nullable<System.ArraySegment<byte>> Segment() {
            return accessor.__vector_as_arraysegment(4);
        }
        public ByteArrayTable Init(int position, ByteBuffer buffer) {
            Assign(position, buffer);
            return this;
        }
        public bool SetByte(int index, byte value) {
            // Writes into the existing buffer in place. It can neither add a missing vector nor
            // lengthen one, and it returns false when slot 4 is absent.
            int offset = accessor.__offset(4);
            if (offset != 0) {
                accessor.bb.PutByte(accessor.__vector(offset) + index, value);
                return true;
            }
            return false;
        }
        public static Offset<ByteArrayTable> Pack(FlatBufferBuilder builder, Payload payload) {
            if (payload == null) {
                return default(Offset<ByteArrayTable>);
            }
            VectorOffset data = default(VectorOffset);
            // A Payload with null Items keeps the default vector offset, so CreateVector writes a
            // table with slot 4 absent. A null payload writes nothing.
            if (payload.Items() != null) {
                byte[] items = payload.Items().ToArray();
                data = CreateReversedBytes(builder, items);
            }
            return CreateVector(builder, data);
        }
        public static VectorOffset CreateReversedBytes(FlatBufferBuilder builder, byte[] bytes) {
            builder.StartVector(1, bytes.Length, 1);
            // The builder fills its buffer from the end toward the start, so adding the last byte
            // first keeps the original order. For {1, 2, 3} the loop adds 3, 2, 1, and the vector
            // reads back as 1, 2, 3.
            for (int index = bytes.Length - 1; index >= 0; index--) {
                builder.AddByte(bytes[index]);
            }
            return builder.EndVector();
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int Length() {
            int offset = accessor.__offset(4);
            if (offset == 0) {
                return 0;
            }
            // Reads the element count stored just before the vector data.
            return accessor.__vector_len(offset);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Buffer() {
            return accessor.bb;
        }
        public static ByteArrayTable ReadRoot(ByteBuffer buffer, ByteArrayTable table) {
            // Uses the same root-offset rule as RootTable.ReadRoot, and Init returns the filled
            // copy.
            return table.Init(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }
        public static VectorOffset CreateByteArray(FlatBufferBuilder builder, byte[] bytes) {
            builder.StartVector(1, bytes.Length, 1);
            builder.Add<byte>(bytes);
            return builder.EndVector();
        }
        public static ByteArrayTable GetRootAs(ByteBuffer buffer) {
            return ReadRoot(buffer, default(ByteArrayTable));
        }
    }
    public class Payload {
        /// <summary>
        /// Null until set. ByteArrayTable.Pack treats null as "no vector", while
        /// ByteArrayTable.UnPackTo always sets a list.
        /// </summary>
        private System.Collections.Generic.List<byte> items;
        public Payload() {
            SetItems(null);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public void SetItems(System.Collections.Generic.List<byte> value) {
            items = value;
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Collections.Generic.List<byte> Items() {
            return items;
        }
    }
    public static class FlagChecks {
        /// <summary>
        /// FrameChecks passes this as the VerifyTableAction for slots 4, 6 and 8, so it runs on
        /// each nested table those slots point to.
        /// </summary>
        public static bool IsFlagSet(Verifier reader, uint tablePosition) {
            // A flag table is valid only if slot 4 holds a 1-byte value and the table passes both
            // the VerifyTableStart check and the VerifyTableEnd check.
            return reader.VerifyTableStart(tablePosition) && reader.VerifyVectorOfData(tablePosition, 4, 1ul, false) && reader.VerifyTableEnd(tablePosition);
        }
    }
}
