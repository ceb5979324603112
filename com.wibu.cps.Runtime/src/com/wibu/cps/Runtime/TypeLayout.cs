using System;
using System.Collections.Generic;

namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Native size and alignment of a value; Size is the running size and Fields records each
    /// member with its byte offset.
    /// </summary>
    internal class TypeLayout
    {
        internal uint Size;
        internal byte Alignment;
        internal List<ValueTuple<TypeLayout, uint>> Fields;

        internal TypeLayout(uint size, byte align)
        {
            Size = size;
            Alignment = align;
            Fields = new List<ValueTuple<TypeLayout, uint>>();
        }

        /// <summary>
        /// Rounds size up to a multiple of align, a power of two.
        /// </summary>
        private static uint Align(uint size, byte align)
        {
            return (size + (align - 1u)) & ~(align - 1u);
        }

        /// <summary>
        /// An empty struct: size 0, alignment 1.
        /// </summary>
        internal static TypeLayout CreateComposite()
        {
            return new TypeLayout(0, 1);
        }

        /// <summary>
        /// Appends a member after the current end, padded to its alignment, and returns its
        /// offset; the struct's alignment grows to the largest member's.
        /// </summary>
        internal uint AddField(TypeLayout field)
        {
            Alignment = Math.Max(Alignment, field.Alignment);
            uint offset = Align(Size, field.Alignment);
            Size = offset + field.GetSize();
            Fields.Add(new ValueTuple<TypeLayout, uint>(field, offset));
            return offset;
        }

        /// <summary>
        /// A Pack value caps the alignment; 0 means no cap.
        /// </summary>
        internal void ApplyPacking(byte pack)
        {
            if (pack != 0)
            {
                Alignment = Math.Min(pack, Alignment);
            }
        }

        /// <summary>
        /// Keeps an explicit StructLayout Size only when it is larger than the computed size.
        /// </summary>
        internal void SetSize(uint size)
        {
            Size = Math.Max(size, Size);
        }

        /// <summary>
        /// Size rounded up to the alignment, as a C struct is padded.
        /// </summary>
        internal uint GetSize()
        {
            return Align(Size, Alignment);
        }
    }
}
