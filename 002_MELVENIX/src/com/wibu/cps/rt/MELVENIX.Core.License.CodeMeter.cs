using com.wibu.cps.rt;
namespace com.wibu.cps.rt {
    /// <summary>
    /// Only slot 4 is checked, with a size and an alignment of 4. All three checks must pass, and
    /// they short-circuit in this order.
    /// </summary>
    public static class HeaderValidator {
        public static bool IsValidHeader(BitReader reader, uint tablePosition) {
            return reader.d0yDePUsw9IhmXJwdDfTap(tablePosition) && reader._sp0feqZvt3iOfMx7(tablePosition, 4, 4ul, 4ul, false) && reader.abu(tablePosition);
        }
    }
    /// <summary>
    /// A read view over one five-field table. Each getter's slot is 4 plus twice its field index,
    /// so slots 4 to 12 map to fields 0 to 4.
    /// </summary>
    public struct RootTable : IFlatObject {
        private FieldAccessor accessor;
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteBlockSlot> Position() {
            // A zero from acz means the field is absent. Every getter in this struct treats zero
            // as "return null" rather than reading at the table start.
            int offset = accessor.acz(10);
            if (offset == 0) {
                return default(System.Nullable<ByteBlockSlot>);
            }
            ByteBlockSlot slot;
            slot = default(ByteBlockSlot);
            // Slot 10 is field 3, which is written through UfV9xVAyVjtjEIV like Tint. It is bound
            // at the table position plus the offset, with no ggG8eEKA_6J90vuo hop as the
            // byte-array fields use.
            return new System.Nullable<ByteBlockSlot>(slot.Bind(offset + accessor.CdE9fzoPgjcDceqx(), accessor.xWGZ3UIaYs05()));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Buffer() {
            return accessor.xWGZ3UIaYs05();
        }
        public static Offset<RootTable> Finish(Builder builder) {
            return new Offset<RootTable>(builder.zt4y_b5FOJNZ4O());
        }
        public static void AddCurrent(Builder builder, Offset<ByteArrayTable> current) {
            // Field index 2 is read back by Label() through slot 8. The stored name is "current",
            // so the name in PageData, the name in the builder and the name in the reader differ
            // for one field.
            builder.WSy4oRucqqJ1KIs(2, current.MFpKk7ID93u, 0);
        }
        public static RootTable GetRootAs(ByteBuffer buffer) {
            return ReadRoot(buffer, default(RootTable));
        }
        public static void AddColor(Builder builder, Offset<Color> color) {
            // Field index 4 is read back by Tint() at slot 12. It shares the UfV9xVAyVjtjEIV call
            // with AddPoint, unlike the three byte-array fields.
            builder.UfV9xVAyVjtjEIV(4, color.MFpKk7ID93u, 0);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Label() {
            int offset = accessor.acz(8);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            ByteArrayTable table;
            table = default(ByteArrayTable);
            // Title, Subtitle and Label go through ggG8eEKA_6J90vuo, unlike Position and Tint,
            // which take the raw table-relative position.
            return new System.Nullable<ByteArrayTable>(table.Init(accessor.ggG8eEKA_6J90vuo(offset + accessor.CdE9fzoPgjcDceqx()), accessor.xWGZ3UIaYs05()));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<Color> Tint() {
            int offset = accessor.acz(12);
            if (offset == 0) {
                return default(System.Nullable<Color>);
            }
            Color color;
            color = default(Color);
            return new System.Nullable<Color>(color.mb(offset + accessor.CdE9fzoPgjcDceqx(), accessor.xWGZ3UIaYs05()));
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Title() {
            int offset = accessor.acz(4);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            ByteArrayTable table;
            table = default(ByteArrayTable);
            return new System.Nullable<ByteArrayTable>(table.Init(accessor.ggG8eEKA_6J90vuo(offset + accessor.CdE9fzoPgjcDceqx()), accessor.xWGZ3UIaYs05()));
        }
        public static void AddHeader(Builder builder, Offset<ByteArrayTable> header) {
            // Field index 0 is read back by Title() through slot 4.
            builder.WSy4oRucqqJ1KIs(0, header.MFpKk7ID93u, 0);
        }
        public static void AddPoint(Builder builder, Offset<ByteBlockSlot> point) {
            builder.UfV9xVAyVjtjEIV(3, point.MFpKk7ID93u, 0);
        }
        public static void StartObject(Builder builder) {
            // The 5 must stay equal to the number of fields. Slot 12, for field 4, is the highest
            // slot read.
            builder.W1tIdgglDli_seuC(5);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public System.Nullable<ByteArrayTable> Subtitle() {
            int offset = accessor.acz(6);
            if (offset == 0) {
                return default(System.Nullable<ByteArrayTable>);
            }
            ByteArrayTable table;
            table = default(ByteArrayTable);
            return new System.Nullable<ByteArrayTable>(table.Init(accessor.ggG8eEKA_6J90vuo(offset + accessor.CdE9fzoPgjcDceqx()), accessor.xWGZ3UIaYs05()));
        }
        /// <summary>
        /// A null data gives a default offset and writes nothing. The three byte arrays are packed
        /// before Create, so they already exist when Create starts the table with W1tIdgglDli_seuC.
        /// </summary>
        public static Offset<RootTable> Pack(Builder builder, PageData data) {
            if (data == null) {
                return default(Offset<RootTable>);
            }
            // A null Title, Subtitle or Name becomes a default offset and is still handed to
            // Create.
            Offset<ByteArrayTable> titleOffset, subtitleOffset, nameOffset, empty, packedTitle;
            if (data.Title() != null) {
                packedTitle = ByteArrayTable.Pack(builder, data.Title());
            } else {
                empty = default(Offset<ByteArrayTable>);
                packedTitle = empty;
            }
            titleOffset = packedTitle;
            Offset<ByteArrayTable> packedSubtitle;
            if (data.Subtitle() != null) {
                packedSubtitle = ByteArrayTable.Pack(builder, data.Subtitle());
            } else {
                empty = default(Offset<ByteArrayTable>);
                packedSubtitle = empty;
            }
            subtitleOffset = packedSubtitle;
            Offset<ByteArrayTable> packedName;
            if (data.Name() != null) {
                packedName = ByteArrayTable.Pack(builder, data.Name());
            } else {
                empty = default(Offset<ByteArrayTable>);
                packedName = empty;
            }
            nameOffset = packedName;
            // The argument order must follow Create's header, description and current order, so
            // title, subtitle and name land in fields 0, 1 and 2.
            return Create(builder, titleOffset, subtitleOffset, nameOffset, data.Color(), data.Tint());
        }
        public void Init(int position, ByteBuffer buffer) {
            accessor = new FieldAccessor(position, buffer);
        }
        public static RootTable ReadRoot(ByteBuffer buffer, RootTable table) {
            // The root position is the value YzJ6KygiwWeq reads at zz() plus zz() itself. For
            // example, a value of 12 read with zz() at 8 puts the table at 20.
            return table.Reset(buffer.YzJ6KygiwWeq(buffer.zz()) + buffer.zz(), buffer);
        }
        public static void AddDescription(Builder builder, Offset<ByteArrayTable> description) {
            builder.WSy4oRucqqJ1KIs(1, description.MFpKk7ID93u, 0);
        }
        public static void EnsureInitialized() {
            IRuntimeHelper.abm();
        }
        public PageData UnPack() {
            PageData data = new PageData();
            UnPackTo(data);
            return data;
        }
        /// <summary>
        /// The fields are added from index 4 down to 0. Color and point are written inside this
        /// call, not passed in as offsets, so they cannot be packed ahead of time as the byte
        /// arrays are.
        /// </summary>
        public static Offset<RootTable> Create(Builder builder, Offset<ByteArrayTable> header, Offset<ByteArrayTable> description, Offset<ByteArrayTable> current, ByteBlockBox point, Metadata tint) {
            builder.W1tIdgglDli_seuC(5);
            AddColor(builder, Color.mc(builder, tint));
            AddPoint(builder, ByteBlockSlot.WriteFromBlockBox(builder, point));
            AddCurrent(builder, current);
            AddDescription(builder, description);
            AddHeader(builder, header);
            return Finish(builder);
        }
        public RootTable Reset(int position, ByteBuffer buffer) {
            Init(position, buffer);
            return this;
        }
        public void UnPackTo(PageData data) {
            // Each getter is called twice per line, once for HasValue and once for Value. An
            // absent field replaces the constructor's non-null defaults with null.
            data.SetTitle(Title().HasValue ? Title().Value.UnPack() : null);
            data.SetSubtitle(Subtitle().HasValue ? Subtitle().Value.UnPack() : null);
            data.SetName(Label().HasValue ? Label().Value.UnPack() : null);
            // The position block is stored into PageData's Color property. Pack sends data.Color()
            // back to AddPoint, so the round trip stays consistent.
            data.SetColor(Position().HasValue ? Position().Value.CreateBlockBox() : null);
            data.SetTint(Tint().HasValue ? Tint().Value.azuMlGV_nDM3() : null);
        }
    }
    public class PageData {
        private Payload title;
        private Payload subtitle;
        private Payload name;
        private ByteBlockBox color;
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
        /// <summary>
        /// Title, Subtitle and Name start null and are then left out by Pack. Color and Tint start
        /// as fresh instances, so Pack always passes them to Create.
        /// </summary>
        public PageData() {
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
        public static bool IsValidFrame(BitReader reader, uint tablePosition) {
            // Fields 0 to 2 must each pass IsFlagSet as nested tables. Field 3 must be 16 bytes
            // and field 4 must be 64 bytes, both with an alignment of 1.
            return reader.d0yDePUsw9IhmXJwdDfTap(tablePosition) && reader.nQBhuHynzfJFV7Ejm(tablePosition, 4, new dj(FlagChecks.IsFlagSet), false) && reader.nQBhuHynzfJFV7Ejm(tablePosition, 6, new dj(FlagChecks.IsFlagSet), false) && reader.nQBhuHynzfJFV7Ejm(tablePosition, 8, new dj(FlagChecks.IsFlagSet), false) && reader._sp0feqZvt3iOfMx7(tablePosition, 10, 16ul, 1ul, false) && reader._sp0feqZvt3iOfMx7(tablePosition, 12, 64ul, 1ul, false) && reader.abu(tablePosition);
        }
    }
    public struct ByteArrayTable : IFlatObject {
        private FieldAccessor accessor;
        public static void AddData(Builder builder, ByteVector data) {
            builder.WSy4oRucqqJ1KIs(0, data.dILG5Vayy1E, 0);
        }
        public void Assign(int position, ByteBuffer buffer) {
            accessor = new FieldAccessor(position, buffer);
        }
        /// <summary>
        /// Each Create*Bytes helper brackets its write with BrkGqffYZqZkqJxTZ, with an element size
        /// of 1 and an alignment of 1, and EJLEpCA3rU8Ov8x.
        /// </summary>
        public static ByteVector CreateBytes(Builder builder, System.ArraySegment<byte> bytes) {
            builder.BrkGqffYZqZkqJxTZ(1, bytes.Count, 1);
            builder.kYgsSQQPQ<byte>(bytes);
            return builder.EJLEpCA3rU8Ov8x();
        }
        public static Offset<ByteArrayTable> CreateVector(Builder builder, ByteVector data) {
            builder.W1tIdgglDli_seuC(1);
            AddData(builder, data);
            return EndVector(builder);
        }
        public static void AddLength(Builder builder, int length) {
            builder.BrkGqffYZqZkqJxTZ(1, length, 1);
        }
        public static void StartVector(Builder builder) {
            builder.W1tIdgglDli_seuC(1);
        }
        public byte[] Data() {
            return accessor.acx<byte>(4);
        }
        public static void EnsureInitialized() {
            IRuntimeHelper.abm();
        }
        public static ByteVector CreateSlice(Builder builder, nint pointer, int length) {
            builder.BrkGqffYZqZkqJxTZ(1, length, 1);
            builder.FocpL7XMw<byte>(pointer, length);
            return builder.EJLEpCA3rU8Ov8x();
        }
        public byte ByteAt(int index) {
            int offset = accessor.acz(4);
            if (offset == 0) {
                // An absent vector reads as 0 at any index, just as a stored zero does. Length()
                // is the only way to tell the two apart.
                return 0;
            }
            // The index is not checked against Length() here.
            return accessor.xWGZ3UIaYs05().aal(accessor.Jn5CRrJdpd9E06(offset) + index);
        }
        public Payload UnPack() {
            Payload payload = new Payload();
            UnPackTo(payload);
            return payload;
        }
        public static Offset<ByteArrayTable> EndVector(Builder builder) {
            return new Offset<ByteArrayTable>(builder.zt4y_b5FOJNZ4O());
        }
        public void UnPackTo(Payload payload) {
            payload.SetItems(new System.Collections.Generic.List<byte>());
            // Length() is re-evaluated on each pass. An absent vector gives an empty, non-null
            // list.
            for (int index = 0; index < Length(); index++) {
                payload.Items().Add(ByteAt(index));
            }
        }
        public System.Nullable<System.ArraySegment<byte>> Segment() {
            return accessor.act(4);
        }
        public ByteArrayTable Init(int position, ByteBuffer buffer) {
            Assign(position, buffer);
            return this;
        }
        public bool SetByte(int index, byte value) {
            int offset = accessor.acz(4);
            if (offset != 0) {
                // The byte is overwritten in place in the existing buffer. The index is not
                // bounded by Length().
                accessor.xWGZ3UIaYs05().cUhkK0DLv(accessor.Jn5CRrJdpd9E06(offset) + index, value);
                return true;
            }
            return false;
        }
        public static Offset<ByteArrayTable> Pack(Builder builder, Payload payload) {
            // A null payload gives a default offset. A payload whose Items is null still gets a
            // table, with a default data vector.
            if (payload == null) {
                return default(Offset<ByteArrayTable>);
            }
            ByteVector data;
            data = default(ByteVector);
            if (payload.Items() != null) {
                byte[] items = payload.Items().ToArray();
                data = CreateReversedBytes(builder, items);
            }
            return CreateVector(builder, data);
        }
        public static ByteVector CreateReversedBytes(Builder builder, byte[] bytes) {
            builder.BrkGqffYZqZkqJxTZ(1, bytes.Length, 1);
            // The bytes are pushed last to first. For {1, 2, 3} the pushes are 3, 2, 1.
            for (int index = bytes.Length - 1; index >= 0; index--) {
                builder.UijP7FBNRQnaG(bytes[index]);
            }
            return builder.EJLEpCA3rU8Ov8x();
        }
        [System.Runtime.CompilerServices.SpecialName]
        public int Length() {
            int offset = accessor.acz(4);
            if (offset == 0) {
                return 0;
            }
            return accessor.acw(offset);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public ByteBuffer Buffer() {
            return accessor.xWGZ3UIaYs05();
        }
        public static ByteArrayTable ReadRoot(ByteBuffer buffer, ByteArrayTable table) {
            return table.Init(buffer.YzJ6KygiwWeq(buffer.zz()) + buffer.zz(), buffer);
        }
        public static ByteVector CreateByteArray(Builder builder, byte[] bytes) {
            builder.BrkGqffYZqZkqJxTZ(1, bytes.Length, 1);
            builder.uVKhcfKqr<byte>(bytes);
            return builder.EJLEpCA3rU8Ov8x();
        }
        public static ByteArrayTable GetRootAs(ByteBuffer buffer) {
            return ReadRoot(buffer, default(ByteArrayTable));
        }
    }
    public class Payload {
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
        public static bool IsFlagSet(BitReader reader, uint tablePosition) {
            // A flag table is valid only if slot 4 holds a 1-byte value and the table passes both
            // the d0yDePUsw9IhmXJwdDfTap check and the abu check.
            return reader.d0yDePUsw9IhmXJwdDfTap(tablePosition) && reader.acb(tablePosition, 4, 1ul, false) && reader.abu(tablePosition);
        }
    }
}
