/*
 * Copies struct values field by field between managed objects and native memory using a LayoutNode
 * tree whose Children hold each field's layout and byte offset. TryAllocMarshalMem gives an action
 * a zeroed native buffer of T's aligned size and frees it even if the action throws.
 * StoreCompositeObject and ReadCompositeObject walk the instance fields in step with
 * layout.Children and pass each field and its address to SaveObject or ReadBoxed.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace com.wibu.cps.rt
{
    internal partial struct MarshalLayout
    {
        /// <summary>
        /// Runs the action on zeroed native memory of T's layout size, freed afterwards.
        /// </summary>
        private R TryAllocMarshalMem<T, R>(Func<IntPtr, int, R> action)
        {
            // AlignedSize rounds the layout's size up to its alignment, so the buffer also covers
            // trailing padding.
            int size = (int)GetLayout(typeof(T)).AlignedSize();
            IntPtr ptr = Marshal.AllocHGlobal(size);
            try
            {
                // AllocHGlobal leaves memory uninitialised. Zeroing it makes padding and unwritten
                // bytes read as 0.
                Marshal.Copy(new byte[size], 0, ptr, size);
                return action(ptr, size);
            }
            finally
            {
                // Freed on every path, so the pointer passed to the action is only valid during
                // the call.
                Marshal.FreeHGlobal(ptr);
            }
        }

        /// <summary>
        /// Instance fields in the order GetCompositeSizeAlign laid them out, so the i-th field
        /// matches the layout's i-th child.
        /// </summary>
        private static FieldInfo[] LayoutFields(Type type)
        {
            return type.GetRuntimeFields().Where(field => !field.IsStatic).ToArray();
        }

        private void StoreCompositeObject(object o, IntPtr ptr, LayoutNode layout)
        {
            // Field i is matched to Children[i] by position only, so both orders must agree.
            FieldInfo[] fields = LayoutFields(o.GetType());
            for (int index = 0; index < fields.Length; index++)
            {
                (LayoutNode child, uint offset) = layout.Children[index];
                // ptr plus the child's offset is the field's native address. Nested composites
                // recurse through SaveObject with their child layout.
                SaveObject(fields[index].GetValue(o), ptr + (int)offset, child);
            }
        }

        private void ReadCompositeObject(ref object structure, IntPtr sourcePtr, LayoutNode layout)
        {
            FieldInfo[] fields = LayoutFields(structure.GetType());
            for (int index = 0; index < fields.Length; index++)
            {
                (LayoutNode child, uint offset) = layout.Children[index];
                // A default instance of the field's type gives ReadBoxed a correctly typed box to
                // fill.
                object value = Activator.CreateInstance(fields[index].FieldType);
                ReadBoxed(ref value, sourcePtr + (int)offset, child);
                // structure is a boxed struct, so SetValue updates the same box that the caller
                // receives back through ref.
                fields[index].SetValue(structure, value);
            }
        }
    }
}
