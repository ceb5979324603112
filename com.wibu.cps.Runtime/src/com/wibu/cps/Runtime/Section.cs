/*
 * Defines two FlatBuffers tables, one holding a single uint and one a single bool, along with
 * object forms that carry the same values outside a buffer. It also has verifier checks whose
 * field sizes match those two tables, and a helper that reads and writes values in unmanaged
 * memory. Writing a table goes StartTable(1), then the field add in slot 0, then EndTable, which
 * yields an Offset. Reading starts from a buffer whose current position holds a root offset and
 * binds a struct to a Table; when the vtable has no entry for the field, the property returns the
 * field's default. MarshalLayout picks a size and alignment for each type from its three
 * configured alignments and chooses a reader or writer from the value's type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// A view over a table with one uint in slot 0. It holds only a Table (position plus buffer),
    /// so it must be bound through Read, ReadEntry, WithSource or Reset before Offset, TrySetValue
    /// or Buffer are used.
    /// </summary>
    public struct Section : ITable
    {
        private Table table;

        /// <summary>
        /// Copies the current field value into the handle, which is 0 when the field is absent.
        /// </summary>
        public void WriteOffset(Handle handle)
        {
            handle.SetOffset(Offset);
        }
        
        /// <summary>
        /// Builds a complete one-slot table. AddUint is given a default of 0, so a value of 0 is
        /// left out of the buffer unless the builder forces defaults, and readers then get 0 from
        /// the fallback in Offset.
        /// </summary>
        public static Offset<Section> CreateAt(FlatBufferBuilder builder, uint value)
        {
            builder.StartTable(1);
            InitializeAt(builder, value);
            return Wrap(builder);
        }
        
        public static void Initialize()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }
        
        /// <summary>
        /// Reads the 4-byte root offset stored at buffer.Position and adds Position to it: a
        /// Position of 8 holding 12 binds the table at 20. Section is a struct, so only the
        /// returned copy is bound, not the caller's argument.
        /// </summary>
        public static Section ReadEntry(ByteBuffer buffer, Section section)
        {
            return section.WithSource(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }
        
        /// <summary>
        /// Must come after StartTable (through Prepare or CreateAt) and the field add. EndTable
        /// writes the vtable and returns the table's offset.
        /// </summary>
        public static Offset<Section> Wrap(FlatBufferBuilder builder)
        {
            return new Offset<Section>(builder.EndTable());
        }
        
        public Handle CreateHandle()
        {
            Handle handle = new Handle();
            WriteOffset(handle);
            return handle;
        }
        
        /// <summary>
        /// Rebinds to any position without checking it, so a wrong position only shows up on later
        /// reads.
        /// </summary>
        public void Reset(int position, ByteBuffer buffer)
        {
            table = new Table(position, buffer);
        }
        
        /// <summary>
        /// Opens a table with room for one field. Following it with InitializeAt and then Wrap
        /// gives the same result as CreateAt, in separate steps.
        /// </summary>
        public static void Prepare(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }
        
        public static Section Read(ByteBuffer buffer)
        {
            return ReadEntry(buffer, default(Section));
        }

        /// <summary>
        /// __offset(4) looks up the vtable entry for slot 0; entries begin at byte 4, after the
        /// vtable's two size fields. An entry of 0 means the field was never written, for example a
        /// 0 the builder skipped, and the property then returns 0.
        /// </summary>
        public uint Offset
        {
            get
            {
                int fieldOffset = table.__offset(4);
                if (fieldOffset == 0)
                {
                    return 0;
                }

                return table.bb.GetUint(fieldOffset + table.bb_pos);
            }
        }
        
        /// <summary>
        /// A null handle yields a default Offset and writes nothing to the builder. Otherwise this
        /// is the same as CreateAt with the handle's value.
        /// </summary>
        public static Offset<Section> CreateFrom(FlatBufferBuilder builder, Handle handle)
        {
            if (handle == null)
            {
                return default;
            }

            return CreateAt(builder, handle.GetOffset());
        }
        
        /// <summary>
        /// Overwrites in place only when the field is physically in the buffer. A table built with
        /// value 0 and no forced defaults has no slot, so this returns false and leaves the buffer
        /// unchanged.
        /// </summary>
        public bool TrySetValue(uint value)
        {
            int fieldOffset = table.__offset(4);
            if (fieldOffset != 0)
            {
                table.bb.PutUint(fieldOffset + table.bb_pos, value);
                return true;
            }

            return false;
        }
        
        public Section WithSource(int position, ByteBuffer buffer)
        {
            Reset(position, buffer);
            return this;
        }
        
        public ByteBuffer Buffer
        {
            get
            {
                return table.bb;
            }
        }

        /// <summary>
        /// Adds slot 0 with a default of 0. It has to be called between StartTable and EndTable.
        /// </summary>
        public static void InitializeAt(FlatBufferBuilder builder, uint value)
        {
            builder.AddUint(0, value, 0);
        }
    }

    /// <summary>
    /// Uses the same pattern as Section, with one bool in slot 0 stored as a single byte.
    /// </summary>
    public struct Line : ITable
    {
        private Table table;

        public static void Initialize()
        {
            FlatBufferConstants.FLATBUFFERS_25_2_10();
        }

        /// <summary>
        /// A null holder yields a default Offset and no table.
        /// </summary>
        public static Offset<Line> CreateFrom(FlatBufferBuilder builder, BoolHolder2 holder)
        {
            if (holder == null)
            {
                return default;
            }

            return CreateBool(builder, holder.Value);
        }
        
        /// <summary>
        /// false equals the default passed to AddBool, so it is omitted unless the builder forces
        /// defaults; Value still reads false for such a table.
        /// </summary>
        public static Offset<Line> CreateBool(FlatBufferBuilder builder, bool value)
        {
            builder.StartTable(1);
            WriteValue(builder, value);
            return Wrap(builder);
        }

        public ByteBuffer Buffer
        {
            get
            {
                return table.bb;
            }
        }

        public static void WriteValue(FlatBufferBuilder builder, bool value)
        {
            builder.AddBool(0, value, false);
        }
        
        public static void Begin(FlatBufferBuilder builder)
        {
            builder.StartTable(1);
        }
        
        public static Line Read(ByteBuffer buffer)
        {
            return ReadInto(buffer, default(Line));
        }

        /// <summary>
        /// Any nonzero byte reads as true, and an absent field reads as false.
        /// </summary>
        public bool Value
        {
            get
            {
                int fieldOffset = table.__offset(4);
                if (fieldOffset == 0)
                {
                    return false;
                }
                
                return table.bb.Get(fieldOffset + table.bb_pos) != 0;
            }
        }
        
        /// <summary>
        /// Uses the same root-offset arithmetic as Section.ReadEntry, and again only the returned
        /// copy is bound.
        /// </summary>
        public static Line ReadInto(ByteBuffer buffer, Line line)
        {
            return line.WithSource(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
        }
        
        /// <summary>
        /// The holder must not be null. The table must already be bound, because Value reads from
        /// it.
        /// </summary>
        public void Store(BoolHolder2 holder)
        {
            holder.Value = Value;
        }
        
        public void Reset(int position, ByteBuffer buffer)
        {
            table = new Table(position, buffer);
        }
        
        /// <summary>
        /// Writes 1 or 0. It returns false without writing when the slot is absent, as it is after
        /// CreateBool with false and no forced defaults.
        /// </summary>
        public bool TrySetValue(bool value)
        {
            int fieldOffset = table.__offset(4);
            if (fieldOffset != 0)
            {
                table.bb.PutByte(fieldOffset + table.bb_pos, (byte)(value ? 1 : 0));
                return true;
            }

            return false;
        }
        
        public Line WithSource(int position, ByteBuffer buffer)
        {
            Reset(position, buffer);
            return this;
        }
        
        public static Offset<Line> Wrap(FlatBufferBuilder builder)
        {
            return new Offset<Line>(builder.EndTable());
        }
        
        public BoolHolder2 CreateHandle()
        {
            BoolHolder2 holder = new BoolHolder2();
            Store(holder);
            return holder;
        }
    }

    /// <summary>
    /// A mutable holder for Section's uint, converted by Section.CreateHandle and
    /// Section.CreateFrom. It starts at 0, matching the table's field default.
    /// </summary>
    public class Handle
    {
        private uint offset;
        
        public void SetOffset(uint value)
        {
            offset = value;
        }

        public uint GetOffset()
        {
            return offset;
        }
        
        public Handle()
        {
            SetOffset(0);
        }
    }

    /// <summary>
    /// Checks the table header, then the field at vtable offset 4 (the slot Section reads) with a
    /// size and alignment of 4 like a uint, then exits the table. The &amp;&amp; chain stops at the
    /// first failure, so ExitTable runs only when both earlier checks pass.
    /// </summary>
    public static class Alignment4Checks 
    {
        public static bool IsValidLayout4(IVerifier verifier, uint position)
        {
            return verifier.EnterTable(position) 
                && verifier.VerifyScalarField(position, 4, 4u, 4u, false) 
                && verifier.ExitTable(position);
        }
    }

    /// <summary>
    /// A mutable holder for Line's bool, filled by Line.Store. It starts as false, matching the
    /// table's field default.
    /// </summary>
    public class BoolHolder2
    {
        private bool value;

        public bool Value
        {
            get
            {
                return value;
            }
            set
            {
                this.value = value;
            }
        }
        
        public BoolHolder2()
        {
            Value = false;
        }
    }

    /// <summary>
    /// Works like IsValidLayout4, but with a size and alignment of 1, matching Line's one-byte bool
    /// in slot 0.
    /// </summary>
    public static class Alignment1Checks
    {
        public static bool IsValidLayout1(IVerifier verifier, uint position)
        {
            return verifier.EnterTable(position) 
                && verifier.VerifyScalarField(position, 4, 1u, 1u, false) 
                && verifier.ExitTable(position);
        }
    }
    
    internal readonly partial struct MarshalLayout
    {
        /// <summary>
        /// The alignments equal the natural sizes of 16-, 32- and 64-bit values, and each is a
        /// power of two, so the constructor accepts them.
        /// </summary>
        internal static readonly MarshalLayout DefaultLayout = new MarshalLayout(2, 4, 8);

        /// <summary>
        /// Chooses a writer by the value's runtime type. Each case matches a distinct primitive
        /// type; any other value goes to WriteStruct together with the layout passed in.
        /// </summary>
        private void WriteObject(object value, nint address, TypeLayout layout)
        {
            switch (value)
            {
                case byte byteValue:
                    WriteByte(byteValue, address);
                    break;
                case sbyte sbyteValue:
                    WriteSByte(sbyteValue, address);
                    break;
                case bool boolValue:
                    WriteBoolean(boolValue, address);
                    break;
                case short shortValue:
                    WriteInt16(shortValue, address);
                    break;
                case ushort ushortValue:
                    WriteUInt16(ushortValue, address);
                    break;
                case char charValue:
                    WriteChar(charValue, address);
                    break;
                case int intValue:
                    WriteInt32(intValue, address);
                    break;
                case uint uintValue:
                    WriteUInt32(uintValue, address);
                    break;
                case long longValue:
                    WriteInt64(longValue, address);
                    break;
                case ulong ulongValue:
                    WriteUInt64(ulongValue, address);
                    break;
                default:
                    WriteStruct(value, address, layout);
                    break;
            }
        }
        
        /// <summary>
        /// value must be a non-null boxed instance, because its runtime FullName picks the reader.
        /// Each reader assigns a newly boxed result to value, and the caller sees it through ref.
        /// </summary>
        internal void ReadObject(ref object value, nint address, TypeLayout layout)
        {
            switch (value.GetType().FullName)
            {
                case "System.Byte":
                    ReadByte(ref value, address);
                    break;
                case "System.SByte":
                    ReadSByte(ref value, address);
                    break;
                case "System.Boolean":
                    ReadBoolean(ref value, address);
                    break;
                case "System.Int16":
                    ReadInt16(ref value, address);
                    break;
                case "System.UInt16":
                    ReadUInt16(ref value, address);
                    break;
                case "System.Char":
                    ReadChar(ref value, address);
                    break;
                case "System.Int32":
                    ReadInt32(ref value, address);
                    break;
                case "System.UInt32":
                    ReadUInt32(ref value, address);
                    break;
                case "System.Int64":
                    ReadInt64(ref value, address);
                    break;
                case "System.UInt64":
                    ReadUInt64(ref value, address);
                    break;
                default:
                    ReadStruct(ref value, address, layout);
                    break;
            }
        }
        
        /// <summary>
        /// The layout comes from the static type T, while WriteObject dispatches on the runtime
        /// type of the boxed value.
        /// </summary>
        internal void Write<T>(T value, nint address)
        {
            WriteObject(value, address, GetLayout(typeof(T)));
        }

        private uint GetSize(Type type)
        {
            return GetLayout(type).GetSize();
        }

        /// <summary>
        /// Boxes default(T) so that ReadObject has a runtime type to switch on. The struct
        /// constraint ensures the box is never null.
        /// </summary>
        internal T ReadValue<T>(nint address) where T : struct
        {
            object value = default(T);
            ReadObject(ref value, address, GetLayout(typeof(T)));
            return (T)value;
        }
        
        /// <summary>
        /// this is copied into a local because lambdas inside a struct's instance members cannot
        /// capture this. When reader returns false, default(T) is returned and memory is not read.
        /// </summary>
        internal T ReadConditional<T>(Func<nint, uint, bool> reader) where T : struct
        {
            MarshalLayout layout = this;
            return RunWithBuffer<T, T>((address, size) => reader(address, (uint)size)
                ? layout.ReadValue<T>(address) : default);
        }
        
        /// <summary>
        /// The second lambda argument serves as the byte count for both the array and the copy. The
        /// value is written at address first and then copied out into managed memory.
        /// </summary>
        internal List<byte> CaptureBytes<T>(T value)
        {
            MarshalLayout layout = this;
            return RunWithBuffer<T, List<byte>>((address, size) =>
            {
                byte[] bytes = new byte[size];
                layout.Write(value, address);
                System.Runtime.InteropServices.Marshal.Copy(address, bytes, 0, size);
                return bytes.ToList();
            });
        }
        
        /// <summary>
        /// Each alignment is checked before it is assigned. A failed check throws ArgumentException
        /// naming the parameter, so no instance is created.
        /// </summary>
        internal MarshalLayout(byte int16Align, byte int32Align, byte int64Align)
        {
            ValidateAlignment(int16Align, "int16Align");
            this.int16Align = int16Align;
            ValidateAlignment(int32Align, "int32Align");
            this.int32Align = int32Align;
            ValidateAlignment(int64Align, "int64Align");
            this.int64Align = int64Align;
        }

        internal byte Int16Align
        {
            get
            {
                return int16Align;
            }
        }

        internal byte Int32Align
        {
            get
            {
                return int32Align;
            }
        }

        internal byte Int64Align
        {
            get
            {
                return int64Align;
            }
        }
        
        /// <summary>
        /// With DefaultLayout, Int64 maps to size 8 with alignment 8, Char to 2 and 2, and Boolean
        /// to 1 and 1, matching the single byte that WriteBoolean stores.
        /// </summary>
        internal TypeLayout GetLayout(Type type)
        {
            switch (type.FullName)
            {
                case "System.SByte":
                case "System.Byte":
                case "System.Boolean":
                    return ByteLayout();
                case "System.Int16":
                case "System.Char":
                case "System.UInt16":
                    return Int16Layout();
                case "System.Int32":
                case "System.UInt32":
                    return Int32Layout();
                case "System.Int64":
                case "System.UInt64":
                    return Int64Layout();
                default:
                    return GetStructLayout(type);
            }
        }
        
        /// <summary>
        /// Convert.ToByte gives 1 for true and 0 for false; ReadBoolean reads any nonzero byte as
        /// true.
        /// </summary>
        private void WriteBoolean(bool value, nint address) => WriteByte(System.Convert.ToByte(value), address);

        private void WriteChar(char value, nint address) => System.Runtime.InteropServices.Marshal.WriteInt16(address, value);

        /// <summary>
        /// The cast reinterprets bits in the default unchecked context, so a stored -1 reads back
        /// as 4294967295.
        /// </summary>
        private void ReadUInt32(ref object value, nint address) => value = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(address);

        private void WriteInt64(long value, nint address) => System.Runtime.InteropServices.Marshal.WriteInt64(address, value);

        private void ReadUInt64(ref object value, nint address) => value = (ulong)System.Runtime.InteropServices.Marshal.ReadInt64(address);

        private void WriteSByte(sbyte value, nint address) => WriteByte((byte)value, address);

        private void WriteInt16(short value, nint address) => System.Runtime.InteropServices.Marshal.WriteInt16(address, value);

        private void ReadInt16(ref object value, nint address) => value = System.Runtime.InteropServices.Marshal.ReadInt16(address);

        private void WriteUInt16(ushort value, nint address) => WriteInt16((short)value, address);

        private void ReadUInt16(ref object value, nint address) => value = (ushort)System.Runtime.InteropServices.Marshal.ReadInt16(address);

        private void ReadInt32(ref object value, nint address) => value = System.Runtime.InteropServices.Marshal.ReadInt32(address);

        private void WriteInt32(int value, nint address) => System.Runtime.InteropServices.Marshal.WriteInt32(address, value);

        /// <summary>
        /// The same reinterpretation applies when writing: uint.MaxValue is written as the int -1,
        /// which has the same four bytes.
        /// </summary>
        private void WriteUInt32(uint value, nint address) => WriteInt32((int)value, address);

        private void ReadChar(ref object value, nint address) => value = (char)System.Runtime.InteropServices.Marshal.ReadInt16(address);

        private void ReadInt64(ref object value, nint address) => value = System.Runtime.InteropServices.Marshal.ReadInt64(address);

        private void WriteByte(byte value, nint address) => System.Runtime.InteropServices.Marshal.WriteByte(address, value);

        private void WriteUInt64(ulong value, nint address) => WriteInt64((long)value, address);

        private void ReadBoolean(ref object value, nint address) => value = System.Convert.ToBoolean(System.Runtime.InteropServices.Marshal.ReadByte(address));

        internal void ReadByte(ref object value, nint address) => value = System.Runtime.InteropServices.Marshal.ReadByte(address);

        private void ReadSByte(ref object value, nint address) => value = (sbyte)System.Runtime.InteropServices.Marshal.ReadByte(address);

        /// <summary>
        /// Nested struct fields recurse through GetLayout. Static fields are skipped because they
        /// take no space in an instance.
        /// </summary>
        private TypeLayout GetStructLayout(Type type)
        {
            TypeLayout layout = TypeLayout.CreateComposite();
            byte pack = (byte)type.StructLayoutAttribute.Pack;
            foreach (FieldInfo field in type.GetRuntimeFields().Where(f => !f.IsStatic))
            {
                TypeLayout fieldLayout = GetLayout(field.FieldType);
                fieldLayout.ApplyPacking(pack);
                layout.AddField(fieldLayout);
            }
            // Padded to its own alignment here, before an outer Pack can lower that alignment.
            layout.SetSize(layout.GetSize());
            // The attribute's size is applied after all fields are added; it is kept only when it
            // is larger than the size the fields give.
            layout.SetSize((uint)type.StructLayoutAttribute.Size);
            return layout;
        }

        private TypeLayout Int32Layout() => new TypeLayout(4u, Int32Align);

        private TypeLayout Int16Layout() => new TypeLayout(2u, Int16Align);

        private TypeLayout ByteLayout() => new TypeLayout(1u, 1);

        private TypeLayout Int64Layout() => new TypeLayout(8u, Int64Align);

        /// <summary>
        /// The test clears the lowest set bit: 8 &amp; 7 = 0 passes, while 6 &amp; 5 = 4 throws.
        /// </summary>
        private static void ValidateAlignment(byte alignment, string parameterName)
        {
            if ((alignment & (alignment - 1)) != 0)
            {
                throw new System.ArgumentException("The alignment is not a power of two.", parameterName);
            }
        }

        /// <summary>
        /// These are set only in the constructor, after validation, and are exposed through the
        /// Int*Align properties that the layout factories read.
        /// </summary>
        readonly byte int16Align;
        readonly byte int32Align;
        readonly byte int64Align;
    }
}
