/*
 * Copies struct values field by field between managed objects and native memory, guided by a
 * TypeLayout that gives each field's child layout and byte offset. RunWithBuffer supplies a zeroed
 * native buffer sized from T's layout and frees it even if the action throws. WriteStruct and
 * ReadStruct walk the instance fields in step with layout.Fields and hand each field value and its
 * address on to WriteObject or ReadObject.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace com.wibu.cps.Runtime
{
    internal readonly partial struct MarshalLayout
    {
        /// <summary>
        /// Runs the action on zeroed native memory of T's layout size, freed afterwards.
        /// </summary>
        private R RunWithBuffer<T, R>(Func<nint, int, R> action)
        {
            // The size comes from this struct's own layout computation, not Marshal.SizeOf, so the
            // buffer matches the offsets WriteStruct and ReadStruct use.
            int size = (int)GetSize(typeof(T));
            nint address = Marshal.AllocHGlobal(size);
            try
            {
                // AllocHGlobal returns uninitialised memory. Copying a zero array over it makes
                // padding bytes, and anything the action doesn't write, read as zero.
                Marshal.Copy(new byte[size], 0, address, size);
                return action(address, size);
            }
            finally
            {
                // Runs whether the action returns or throws. The address must not be kept past the
                // action, because the memory is gone afterwards.
                Marshal.FreeHGlobal(address);
            }
        }

        /// <summary>
        /// Instance fields in the order GetStructLayout laid them out.
        /// </summary>
        private static FieldInfo[] LayoutFields(Type type)
        {
            return type.GetRuntimeFields().Where(f => !f.IsStatic).ToArray();
        }

        private void WriteStruct(object value, nint address, TypeLayout layout)
        {
            // Field i is paired with layout.Fields[i] by position. If the field order here differs
            // from the one the layout was built from, values land at the wrong offsets.
            FieldInfo[] fields = LayoutFields(value.GetType());
            for (int index = 0; index < fields.Length; index++)
            {
                (TypeLayout field, uint offset) = layout.Fields[index];
                // Each field's address is the struct's base address plus that field's offset.
                // Nested structs recurse through WriteObject with their own child layout.
                WriteObject(fields[index].GetValue(value), address + (nint)offset, field);
            }
        }

        private void ReadStruct(ref object value, nint address, TypeLayout layout)
        {
            FieldInfo[] fields = LayoutFields(value.GetType());
            for (int index = 0; index < fields.Length; index++)
            {
                (TypeLayout field, uint offset) = layout.Fields[index];
                // A fresh default instance gives ReadObject a boxed object of the right type to
                // fill. This needs a type that Activator can construct.
                object fieldValue = Activator.CreateInstance(fields[index].FieldType);
                ReadObject(ref fieldValue, address + (nint)offset, field);
                // value is a boxed struct, so SetValue changes the box in place, and the caller
                // sees the result through the ref parameter.
                fields[index].SetValue(value, fieldValue);
            }
        }
    }
}
