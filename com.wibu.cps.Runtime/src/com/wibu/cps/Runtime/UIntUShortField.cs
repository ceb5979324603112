/*
 * Reads, edits and writes a FlatBuffers table with a uint in slot 4 and a ushort in slot 6, the
 * layout WordChecks verifies. Read and Bind attach a reader to a ByteBuffer. Each getter returns 0
 * for a missing field, and each setter overwrites a stored field in place or returns false.
 * Writing runs BeginWrite, WriteFirst and WriteSecond, then CreateResult, which CreatePair chains.
 * UIntUShortHolder is the detached copy.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct UIntUShortField : ITable
{
	private Table table;

	public bool SetValue(uint value)
	{
		int offset = table.__offset(4);
		if (offset != 0)
		{
			table.bb.PutUint(offset + table.bb_pos, value);
			return true;
		}
		return false;
	}

	public static Offset<UIntUShortField> WriteFromHolder(FlatBufferBuilder builder, UIntUShortHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<UIntUShortField>);
		}
		return CreatePair(builder, holder.GetFirst(), holder.GetSecond());
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(2);
	}

	public static UIntUShortField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(UIntUShortField));
	}

	public static Offset<UIntUShortField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<UIntUShortField>(builder.EndTable());
	}

	/// <summary>
	/// StartTable(2) reserves both slots. WriteFirst uses index 0, which the vtable maps to offset
	/// 4, and WriteSecond uses index 1 at offset 6, matching the reads in GetFirst and GetSecond.
	/// </summary>
	public static Offset<UIntUShortField> CreatePair(FlatBufferBuilder builder, uint first, ushort second)
	{
		builder.StartTable(2);
		WriteFirst(builder, first);
		WriteSecond(builder, second);
		return CreateResult(builder);
	}

	[SpecialName]
	public uint GetFirst()
	{
		int offset = table.__offset(4);
		if (offset == 0)
		{
			return 0u;
		}
		return table.bb.GetUint(offset + table.bb_pos);
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	public void CopyTo(UIntUShortHolder holder)
	{
		holder.SetFirst(GetFirst());
		holder.SetSecond(GetSecond());
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	public static void WriteSecond(FlatBufferBuilder builder, ushort value)
	{
		builder.AddUshort(1, value, 0);
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	public UIntUShortField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void WriteFirst(FlatBufferBuilder builder, uint value)
	{
		builder.AddUint(0, value, 0u);
	}

	/// <summary>
	/// Works on each field separately: a table written with second 0 has no slot 6 field, so this
	/// returns false even when the uint is stored.
	/// </summary>
	public bool SetSecond(ushort value)
	{
		int offset = table.__offset(6);
		if (offset != 0)
		{
			table.bb.PutUshort(offset + table.bb_pos, value);
			return true;
		}
		return false;
	}

	[SpecialName]
	public ushort GetSecond()
	{
		int offset = table.__offset(6);
		if (offset == 0)
		{
			return 0;
		}
		return table.bb.GetUshort(offset + table.bb_pos);
	}

	public static UIntUShortField Read(ByteBuffer buffer, UIntUShortField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public UIntUShortHolder CreateHolder()
	{
		UIntUShortHolder holder;
		CopyTo(holder = new UIntUShortHolder());
		return holder;
	}
}
