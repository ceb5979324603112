/*
 * Reads, edits and writes a FlatBuffers table with one bool in its first slot. Read and Bind
 * attach a reader to a ByteBuffer. Writing runs BeginWrite, WriteValue and CreateResult in that
 * order, which WriteBool chains. BoolHolder is the detached copy that CopyTo fills and
 * WriteFromHolder writes back.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct BoolField : ITable
{
	private Table table;

	[SpecialName]
	public bool ReadValue()
	{
		int offset = table.__offset(4);
		// A zero offset means the field is absent, so the default false is returned.
		if (offset == 0)
		{
			return false;
		}
		return table.bb.Get(offset + table.bb_pos) != 0;
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(1);
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	/// <summary>
	/// Overwrites the byte in place. A missing field cannot be added, so this returns false, for
	/// example on a table written with false, which AddBool omits by default.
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

	public void CopyTo(BoolHolder holder)
	{
		holder.SetValue(ReadValue());
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	public static BoolField Read(ByteBuffer buffer, BoolField field)
	{
		// The int at Position is the root offset: Position 0 holding 12 binds the table at 12.
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public static Offset<BoolField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<BoolField>(builder.EndTable());
	}

	public static BoolField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(BoolField));
	}

	public BoolHolder CreateHolder()
	{
		BoolHolder holder;
		CopyTo(holder = new BoolHolder());
		return holder;
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	public static Offset<BoolField> WriteBool(FlatBufferBuilder builder, bool value)
	{
		builder.StartTable(1);
		WriteValue(builder, value);
		return CreateResult(builder);
	}

	public static Offset<BoolField> WriteFromHolder(FlatBufferBuilder builder, BoolHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<BoolField>);
		}
		return WriteBool(builder, holder.GetValue());
	}

	public BoolField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void WriteValue(FlatBufferBuilder builder, bool value)
	{
		builder.AddBool(0, value, false);
	}
}
