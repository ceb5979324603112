/*
 * Reads, edits and writes a FlatBuffers table holding one uint in its first slot. Read and
 * FromContext bind a reader to the root table of a ByteBuffer. Value and SetValue then use the
 * stored uint, and ReadInto copies it out to a UIntHolder. Writing runs PrepareWrite, WriteValue
 * and CreateResult in order, which WriteUInt chains.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct UIntField : ITable
{
	private Table table;

	public static UIntField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(UIntField));
	}

	/// <summary>
	/// AddUint omits 0, the default, unless the builder forces defaults, so Value reads it back
	/// through the absent-field path.
	/// </summary>
	public static void WriteValue(FlatBufferBuilder builder, uint value)
	{
		builder.AddUint(0, value, 0u);
	}

	public void ReadInto(UIntHolder holder)
	{
		holder.SetValue(Value());
	}

	public UIntHolder CreateHolder()
	{
		UIntHolder holder;
		ReadInto(holder = new UIntHolder());
		return holder;
	}

	public static UIntField Read(ByteBuffer buffer, UIntField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public static Offset<UIntField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<UIntField>(builder.EndTable());
	}

	/// <summary>
	/// Edits only a stored field and returns false otherwise, for instance when 0 was written and
	/// so omitted.
	/// </summary>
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

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	public static void PrepareWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(1);
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	/// <summary>
	/// Null gives the zero offset without touching the builder.
	/// </summary>
	public static Offset<UIntField> WriteFromHolder(FlatBufferBuilder builder, UIntHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<UIntField>);
		}
		return WriteUInt(builder, holder.GetValue());
	}

	public static Offset<UIntField> WriteUInt(FlatBufferBuilder builder, uint value)
	{
		builder.StartTable(1);
		WriteValue(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public uint Value()
	{
		int offset = table.__offset(4);
		if (offset == 0)
		{
			return 0u;
		}
		return table.bb.GetUint(offset + table.bb_pos);
	}

	public UIntField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}
}
