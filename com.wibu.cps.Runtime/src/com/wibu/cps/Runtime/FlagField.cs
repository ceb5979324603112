/*
 * Reads, edits and writes a FlatBuffers table with one bool in its first slot, laid out like
 * BoolField. Bind and Read attach a reader to a ByteBuffer. Writing must run BeginWrite, WriteFlag
 * and CreateResult in order, as CreateFromFlag does, since EndTable closes the table that
 * StartTable opened. FlagHolder is the detached copy that CopyTo fills and WriteFromHolder writes
 * back.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct FlagField : ITable
{
	private Table table;

	public static void WriteFlag(FlatBufferBuilder builder, bool value)
	{
		builder.AddBool(0, value, false);
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	public static Offset<FlagField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<FlagField>(builder.EndTable());
	}

	public static FlagField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(FlagField));
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(1);
	}

	public static Offset<FlagField> WriteFromHolder(FlatBufferBuilder builder, FlagHolder holder)
	{
		// A null holder writes nothing and yields the zero offset.
		if (holder == null)
		{
			return default(Offset<FlagField>);
		}
		return CreateFromFlag(builder, holder.GetValue());
	}

	public static Offset<FlagField> CreateFromFlag(FlatBufferBuilder builder, bool value)
	{
		builder.StartTable(1);
		WriteFlag(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public bool GetValue()
	{
		int offset = table.__offset(4);
		if (offset == 0)
		{
			return false;
		}
		// Any nonzero stored byte reads as true, not only 1.
		return table.bb.Get(offset + table.bb_pos) != 0;
	}

	/// <summary>
	/// Overwrites in place only when the field was stored. A table built with false has no such
	/// field, so this returns false.
	/// </summary>
	public bool SetValue(bool value)
	{
		int offset = table.__offset(4);
		if (offset != 0)
		{
			table.bb.PutByte(offset + table.bb_pos, (byte)(value ? 1u : 0u));
			return true;
		}
		return false;
	}

	public FlagField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	public void CopyTo(FlagHolder holder)
	{
		holder.SetValue(GetValue());
	}

	public static FlagField Read(ByteBuffer buffer, FlagField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public FlagHolder CreateHolder()
	{
		FlagHolder holder;
		CopyTo(holder = new FlagHolder());
		return holder;
	}
}
