/*
 * Holds the working state of a table being built: an offset, a byte list for data and a byte list
 * for the vtable. The getters return the lists themselves, so any changes a caller makes through
 * them show up in the builder.
 */
using System.Collections.Generic;
namespace com.wibu.cps.Runtime
{
	public class TableBuilder
	{
		private uint offset;

		private List<byte> data;

		private List<byte> vtable;

		[System.Runtime.CompilerServices.SpecialName]
		public void SetVTable(List<byte> value)
		{
			vtable = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Offset()
		{
			return offset;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<byte> VTable()
		{
			return vtable;
		}

		/// <summary>
		/// Both lists start as null, so SetData and SetVTable must be called before any bytes are
		/// read from or added to them.
		/// </summary>
		public TableBuilder()
		{
			SetOffset(0u);
			SetData(null);
			SetVTable(null);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetData(List<byte> value)
		{
			data = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public List<byte> Data()
		{
			return data;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetOffset(uint value)
		{
			offset = value;
		}
	}
}
