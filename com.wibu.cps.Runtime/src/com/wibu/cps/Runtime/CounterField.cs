/*
 * Reads, edits and writes a FlatBuffers table holding one int in its first slot, the same layout
 * IntField uses. Read, FromContext and Bind attach a reader, and GetValue and SetValue then work
 * on the stored int. Writing runs BeginWrite, WriteCount and CreateResult in that order, as
 * CreateFromCount does. CounterHolder is the detached copy that passes values between reading and
 * writing.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct CounterField : ITable
{
	private Table table;

	public static CounterField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(CounterField));
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	/// <summary>
	/// Because this is a struct, Read keeps the returned copy rather than its argument, which stays
	/// unbound.
	/// </summary>
	public CounterField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static CounterField Read(ByteBuffer buffer, CounterField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	public static Offset<CounterField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<CounterField>(builder.EndTable());
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(1);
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
	/// AddInt leaves out a value equal to the default 0 unless the builder forces defaults, so a
	/// written 0 is read back through GetValue's absent-field path.
	/// </summary>
	public static void WriteCount(FlatBufferBuilder builder, int value)
	{
		builder.AddInt(0, value, 0);
	}

	public void CopyTo(CounterHolder holder)
	{
		holder.SetValue(GetValue());
	}

	public static Offset<CounterField> CreateFromCount(FlatBufferBuilder builder, int value)
	{
		builder.StartTable(1);
		WriteCount(builder, value);
		return CreateResult(builder);
	}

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

	public CounterHolder CreateHolder()
	{
		CounterHolder holder;
		CopyTo(holder = new CounterHolder());
		return holder;
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	public static Offset<CounterField> WriteFromHolder(FlatBufferBuilder builder, CounterHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<CounterField>);
		}
		return CreateFromCount(builder, holder.GetValue());
	}
}
