/*
 * Copies values between managed objects and unmanaged memory using a native layout that the code
 * computes itself. GetLayout builds a LayoutNode tree: ten primitive types get fixed sizes and
 * this instance's alignments, and any other type is measured from its instance fields under
 * StructLayout Pack and Size. WriteValue and ReadValue take that layout and dispatch on the
 * value's runtime type, moving primitives with Marshal and handing other types to the composite
 * routines. ToByteList and ReadStruct run these inside a buffer from TryAllocMarshalMem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


namespace com.wibu.cps.rt
{
    /// <summary>
    /// Computes native size and alignment of a value; Size is the running size and Children
    /// records each member with its byte offset.
    /// </summary>
    internal class LayoutNode
    {
        /// <summary>
        /// Running byte size. After each AddChild it marks the end of the last member, and
        /// EnsureSize can only raise it.
        /// </summary>
        internal uint Size;
        /// <summary>
        /// Largest alignment among this node and its members, possibly lowered by
        /// RestrictAlignment; Align needs it to be a power of two.
        /// </summary>
        internal byte Alignment;
        internal List<ValueTuple<LayoutNode, uint>> Children;

        /// <summary>
        /// Rounds size up to the next multiple of align, which must be a power of two: Align(5, 4)
        /// = (5 + 3) &amp; ~3 = 8, while Align(8, 4) stays 8.
        /// </summary>
        private static uint Align(uint size, byte align)
        {
            return (size + (align - 1u)) & ~(align - 1u);
        }

        /// <summary>
        /// Places a member after the current end at the member's own alignment. For example, with
        /// Size 1 and a 4-aligned int, offset = Align(1, 4) = 4 and Size becomes 8. The parent
        /// takes the larger of the two alignments, and the offset is both stored and returned.
        /// </summary>
        internal uint AddChild(LayoutNode nextMember)
        {
            Alignment =
                Math.Max(Alignment, nextMember.Alignment);
            uint offset = Align(Size, nextMember.Alignment);
            Size = offset + nextMember.AlignedSize();
            Children.Add(
                new ValueTuple<LayoutNode, uint>(nextMember, offset));
            return offset;
        }

        /// <summary>
        /// Size padded to a multiple of Alignment, used as a member's footprint in AddChild; Size
        /// itself is left unchanged.
        /// </summary>
        internal uint AlignedSize() { return Align(Size, Alignment); }

        internal LayoutNode(uint size, byte align)
        {
            Size = size;
            Alignment = align;
            Children = new List<ValueTuple<LayoutNode, uint>>();
        }

        /// <summary>
        /// Caps alignment the way StructLayout Pack does. Zero means no cap, and a cap above the
        /// current alignment changes nothing.
        /// </summary>
        internal void RestrictAlignment(byte align)
        {
            if (align != 0)
            {
                Alignment = Math.Min(align, Alignment);
            }
        }

        internal static LayoutNode CreateRoot()
        {
            return new LayoutNode(0, 1);
        }

        /// <summary>
        /// Only ever grows Size, so a smaller argument, such as a StructLayout Size of 0, leaves it
        /// as is.
        /// </summary>
        internal void EnsureSize(uint size)
        {
            Size = Math.Max(size, Size);
        }
    }

    internal partial struct MarshalLayout
    {
        /// <summary>
        /// Aligns 2-, 4- and 8-byte integers each to their own size.
        /// </summary>
        internal static readonly MarshalLayout DefaultLayout =
            new MarshalLayout(2, 4, 8);

        private readonly byte _int16Align;
        internal byte GetInt16Align()
        {
            return _int16Align;
        }

        private readonly byte _int32Align;
        internal byte GetInt32Align()
        {
            return _int32Align;
        }

        private readonly byte _int64Align;
        internal byte GetInt64Align()
        {
            return _int64Align;
        }

        internal MarshalLayout(
            byte int16Align, byte int32Align, byte int64Align)
        {
            CheckPowerOfTwo(int16Align, "int16Align");
            _int16Align = int16Align;
            CheckPowerOfTwo(int32Align, "int32Align");
            _int32Align = int32Align;
            CheckPowerOfTwo(int64Align, "int64Align");
            _int64Align = int64Align;

        }
        /// <summary>
        /// A power of two has a single bit set, so number &amp; (number - 1) is zero: 4 &amp; 3 = 0
        /// passes, while 6 &amp; 5 = 4 throws. Zero also passes, since 0 &amp; -1 is 0.
        /// </summary>
        static void CheckPowerOfTwo(byte number, string paramName)
        {
            if ((number & (number - 1)) != 0)
                throw new ArgumentException(
                    "The alignment is not a power of two.", paramName);
        }

        /// <summary>
        /// The layout comes from the static type T, while SaveObject dispatches on the runtime type
        /// of structure. Primitives ignore the layout, and composite values are written through it.
        /// </summary>
        internal void WriteValue<T>(T structure, System.IntPtr ptr)
        {
            LayoutNode layout = GetLayout(typeof(T));
            SaveObject(structure, ptr, layout);
        }

        void StoreUInt64(ulong value, System.IntPtr ptr)
        {
            StoreInt64((long)value, ptr);
        }

        void ReadInt16(ref object structure, System.IntPtr sourcePtr)
        {
            structure = Marshal.ReadInt16(sourcePtr);
        }


        void ReadSByte(ref object structure, System.IntPtr sourcePtr)
        {
            // Reinterprets the byte as signed, so 0xFF reads back as -1.
            structure = (sbyte)Marshal.ReadByte(sourcePtr);
        }

        void ReadUInt16(ref object structure, System.IntPtr sourcePtr)
        {
            structure = (UInt16)Marshal.ReadInt16(sourcePtr);
        }

        private void ReadBoolObject(ref object structure, System.IntPtr sourcePtr)
        {
            // Any nonzero byte reads as true. StoreBool writes 1 or 0, matching the 1-byte slot
            // that GetLayout gives bool.
            structure = Convert.ToBoolean(Marshal.ReadByte(sourcePtr));
        }

        private LayoutNode GetNumShortMarshalSizeAlign()
        {
            return new LayoutNode(2, GetInt16Align());
        }

        private void StoreUInt16(ushort value, System.IntPtr ptr)
        {
            StoreInt16((short)value, ptr);
        }

        private LayoutNode GetNumLongMarshalSizeAlign()
        {
            return new LayoutNode(4, GetInt32Align());
        }

        private LayoutNode GetNumLongLongMarshalSizeAlign()
        {
            return new LayoutNode(8, GetInt64Align());
        }


        void ReadInt64(ref object structure, System.IntPtr sourcePtr)
        {
            structure = Marshal.ReadInt64(sourcePtr);
        }


        void ReadInt32(ref object structure, System.IntPtr sourcePtr)
        {
            structure = Marshal.ReadInt32(sourcePtr);
        }

        void ReadUInt32(ref object structure, System.IntPtr sourcePtr)
        {
            structure = (UInt32)Marshal.ReadInt32(sourcePtr);
        }

        void ReadUInt64(ref object structure, System.IntPtr sourcePtr)
        {
            structure = (UInt64)Marshal.ReadInt64(sourcePtr);
        }


        void StoreSByte(sbyte value, System.IntPtr ptr)
        {
            Marshal.WriteByte(ptr, (byte)value);
        }
        void StoreInt64(long value, IntPtr ptr)
        {
            Marshal.WriteInt64(ptr, value);
        }

        internal void ReadByte(ref object structure, System.IntPtr sourcePtr)
        {
            structure = Marshal.ReadByte(sourcePtr);
        }

        private LayoutNode GetByteMarshalSizeAlign()
        {
            return new LayoutNode(1, 1);
        }

        void StoreChar(char value, System.IntPtr ptr)
        {
            // A char is stored as its 16-bit UTF-16 code unit, which fills the 2-byte slot that
            // GetLayout gives it.
            Marshal.WriteInt16(ptr, value);
        }

        void StoreInt16(short value, IntPtr ptr)
        {
            Marshal.WriteInt16(ptr, value);
        }



        void ReadChar(ref object structure, System.IntPtr sourcePtr)
        {
            structure = (char)Marshal.ReadInt16(sourcePtr);
        }

        void StoreInt32(int value, IntPtr ptr)
        {
            Marshal.WriteInt32(ptr, value);
        }

        void StoreUInt32(uint value, System.IntPtr ptr)
        {
            StoreInt32((int)value, ptr);
        }
        internal T ReadValue<T>(IntPtr ptr) where T : struct
        {
            // Boxing default(T) hands ReadBoxed a non-null object, guaranteed by the struct
            // constraint, whose runtime type picks the reader; the reader then replaces the box
            // with the value it read.
            object structure = default(T);
            LayoutNode layout = GetLayout(typeof(T));
            ReadBoxed(ref structure, ptr, layout);
            return (T)structure;
        }

        private void StoreBool(bool value, System.IntPtr destPtr)
        {
            StoreByte(Convert.ToByte(value), destPtr);
        }

        private uint FieldSize(Type type)
        {
            return GetLayout(type).AlignedSize();
        }

        internal LayoutNode GetLayout(Type type)
        {
            LayoutNode marshal;
            // Matches on the type's full name. The ten listed types get fixed sizes, and every
            // other type is measured by its instance fields.
            switch (type.FullName)
            {
                case "System.SByte":
                case "System.Byte":
                case "System.Boolean":
                    marshal = GetByteMarshalSizeAlign();
                    break;
                case "System.Int16":
                case "System.Char":
                case "System.UInt16":
                    marshal = GetNumShortMarshalSizeAlign();
                    break;
                case "System.Int32":
                case "System.UInt32":
                    marshal = GetNumLongMarshalSizeAlign();
                    break;
                case "System.Int64":
                case "System.UInt64":
                    marshal = GetNumLongLongMarshalSizeAlign();
                    break;
                default:
                    marshal = GetCompositeSizeAlign(type);
                    break;
            }
            return marshal;
        }

        void StoreByte(byte value, System.IntPtr ptr)
        {
            Marshal.WriteByte(ptr, value);
        }
        private LayoutNode GetCompositeSizeAlign(Type type)
        {
            LayoutNode layout = LayoutNode.CreateRoot();
            // Pack is cast to byte, and a Pack of 0 leaves member alignments uncapped in
            // RestrictAlignment.
            byte packing =
                (byte)type.StructLayoutAttribute.Pack;
            foreach (FieldInfo field in
                from field in type.GetRuntimeFields()
                where !field.IsStatic
                select field)
            {
                // For fields byte, int, short with no cap, they land at offsets 0, 4 and 8, giving
                // Size 10 and alignment 4, which the padding below raises to 12. With Pack 1 they
                // land at 0, 1 and 5, giving Size 7.
                LayoutNode memberLayout = GetLayout(field.FieldType);
                memberLayout.RestrictAlignment(packing);
                layout.AddChild(memberLayout);
            }
            // Padded to its own alignment here, before an outer Pack can lower that alignment.
            layout.EnsureSize(layout.AlignedSize());

            // An explicit StructLayout Size only enlarges the result: Size = 16 turns 12 into 16,
            // while Size = 4 leaves 12.
            layout.EnsureSize((uint)type.StructLayoutAttribute.Size);

            return layout;
        }
        /// <summary>
        /// Type patterns on the boxed value write each primitive straight to ptr at its native
        /// width, ignoring layout. Any other object, including null, falls to StoreCompositeObject.
        /// </summary>
        private void SaveObject(object o, IntPtr ptr, LayoutNode layout)
        {
            switch (o)
            {
                case byte value:
                    StoreByte(value, ptr);
                    break;
                case sbyte value:
                    StoreSByte(value, ptr);
                    break;
                case bool value:
                    StoreBool(value, ptr);
                    break;
                case short value:
                    StoreInt16(value, ptr);
                    break;
                case ushort value:
                    StoreUInt16(value, ptr);
                    break;
                case char value:
                    StoreChar(value, ptr);
                    break;
                case int value:
                    StoreInt32(value, ptr);
                    break;
                case uint value:
                    StoreUInt32(value, ptr);
                    break;
                case long value:
                    StoreInt64(value, ptr);
                    break;
                case ulong value:
                    StoreUInt64(value, ptr);
                    break;
                default:
                    StoreCompositeObject(o, ptr, layout);
                    break;
            }
        }

        internal void ReadBoxed(ref Object structure,
          System.IntPtr sourcePtr, LayoutNode layout)
        {
            // Dispatches on the full name of the boxed value's current type, so structure must
            // arrive as a non-null instance of the target type. Each reader overwrites it with a
            // fresh box.
            switch (structure.GetType().FullName)
            {
                case "System.Byte":
                    ReadByte(ref structure, sourcePtr);
                    break;
                case "System.SByte":
                    ReadSByte(ref structure, sourcePtr);
                    break;
                case "System.Boolean":
                    ReadBoolObject(ref structure, sourcePtr);
                    break;
                case "System.Int16":
                    ReadInt16(ref structure, sourcePtr);
                    break;
                case "System.UInt16":
                    ReadUInt16(ref structure, sourcePtr);
                    break;
                case "System.Char":
                    ReadChar(ref structure, sourcePtr);
                    break;
                case "System.Int32":
                    ReadInt32(ref structure, sourcePtr);
                    break;
                case "System.UInt32":
                    ReadUInt32(ref structure, sourcePtr);
                    break;
                case "System.Int64":
                    ReadInt64(ref structure, sourcePtr);
                    break;
                case "System.UInt64":
                    ReadUInt64(ref structure, sourcePtr);
                    break;
                default:
                    ReadCompositeObject(ref structure, sourcePtr, layout);
                    break;
            }
        }

        internal List<byte> ToByteList<T>(T structure)
        {
            // Lambdas inside a struct's instance methods cannot capture this, so the struct is
            // copied into a local that the lambda can use.
            MarshalLayout self = this;
            return TryAllocMarshalMem<T, List<byte>>(
                (ptr, bufferSize) =>
                {
                    byte[] byteArray = new byte[bufferSize];
                    self.WriteValue(structure, ptr);
                    System.Runtime.InteropServices
                        .Marshal.Copy(ptr, byteArray, 0, bufferSize);
                    return byteArray.ToList();
                });
        }

        internal T ReadStruct<T>(
            Func<IntPtr, uint, bool> call)
            where T : struct
        {
            MarshalLayout self = this;
            return (TryAllocMarshalMem<T, T>(
                (ptr, bufferSize) =>
                {
                    // call fills the buffer from its pointer and size and reports success. On
                    // false the result is default(T) and nothing is read.
                    if (call(ptr, (uint)bufferSize))
                    {
                        return self.ReadValue<T>(ptr);
                    }
                    else
                    {
                        return default(T);
                    }
                }));
        }
    }
}
