/*
 * Reads, edits and writes a FlatBuffers table holding one int in its first slot. Read and
 * FromContext bind a reader to the root table of a ByteBuffer, and GetValue and SetValue then use
 * the stored int. Writing runs BeginWrite, WriteInt and CreateResult in that order, which
 * CreateFromInt chains. IntHolder carries the value detached from any buffer.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct IntField : ITable
{
	private Table table;

	/// <summary>
	/// Edits only a stored field. A written 0 is normally left out, so SetValue on such a table
	/// returns false.
	/// </summary>
	public bool SetValue(int value)
	{
		int offset = table.__offset(4);
		if (offset != 0)
		{
			table.bb.PutInt(offset + table.bb_pos, value);
			return true;
		}
		return false;
	}

	public static Offset<IntField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<IntField>(builder.EndTable());
	}

	public IntField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(1);
	}

	/// <summary>
	/// Takes the root offset at Position: with Position 8 holding 16, the table is bound at 24.
	/// </summary>
	public static IntField Read(ByteBuffer buffer, IntField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public static void WriteInt(FlatBufferBuilder builder, int value)
	{
		builder.AddInt(0, value, 0);
	}

	public static Offset<IntField> CreateFromInt(FlatBufferBuilder builder, int value)
	{
		builder.StartTable(1);
		WriteInt(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public int GetValue()
	{
		int offset = table.__offset(4);
		if (offset == 0)
		{
			return 0;
		}
		return table.bb.GetInt(offset + table.bb_pos);
	}

	/// <summary>
	/// Null yields the zero offset and leaves the builder untouched.
	/// </summary>
	public static Offset<IntField> WriteFromHolder(FlatBufferBuilder builder, IntHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<IntField>);
		}
		return CreateFromInt(builder, holder.GetValue());
	}

	public static IntField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(IntField));
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	public void CopyTo(IntHolder holder)
	{
		holder.SetValue(GetValue());
	}

	public IntHolder CreateHolder()
	{
		IntHolder holder;
		CopyTo(holder = new IntHolder());
		return holder;
	}
}
