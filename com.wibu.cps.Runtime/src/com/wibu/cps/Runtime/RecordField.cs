/*
 * Reads, edits and writes a FlatBuffers table holding a RecordKind stored as an int in slot 4 and
 * a string in slot 6. Read and Bind attach a reader. GetKind and GetName read the fields, and
 * SetKind alters the kind in place. Writing runs BeginWrite, WriteKind and WriteOptions, then
 * CreateResult, with the string created beforehand; CreateRecord and WriteFromHolder follow that
 * order.
 */
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime;

public struct RecordField : ITable
{
	private Table table;

	public static Offset<RecordField> CreateRecord(FlatBufferBuilder builder, RecordKind kind, StringOffset options)
	{
		builder.StartTable(2);
		WriteOptions(builder, options);
		WriteKind(builder, kind);
		return CreateResult(builder);
	}

	[SpecialName]
	public ByteBuffer Context()
	{
		return table.bb;
	}

	/// <summary>
	/// Reads the slot 6 string as its undecoded bytes.
	/// </summary>
	public byte[] GetBytes()
	{
		return table.__vector_as_array<byte>(6);
	}

	public bool SetKind(RecordKind kind)
	{
		int offset = table.__offset(4);
		if (offset != 0)
		{
			table.bb.PutInt(offset + table.bb_pos, (int)kind);
			return true;
		}
		return false;
	}

	public static RecordField FromContext(ByteBuffer buffer)
	{
		return Read(buffer, default(RecordField));
	}

	public static RecordField Read(ByteBuffer buffer, RecordField field)
	{
		return field.Bind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
	}

	public static void WriteKind(FlatBufferBuilder builder, RecordKind kind)
	{
		builder.AddInt(0, (int)kind, 0);
	}

	public static void ThrowIfInvalid()
	{
		FlatBufferConstants.FLATBUFFERS_25_2_10();
	}

	public static void BeginWrite(FlatBufferBuilder builder)
	{
		builder.StartTable(2);
	}

	public RecordField Bind(int position, ByteBuffer buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public System.ArraySegment<byte>? GetSegment()
	{
		return table.__vector_as_arraysegment(6);
	}

	[SpecialName]
	public string GetName()
	{
		int offset = table.__offset(6);
		// A missing string yields null, which RecordHolder and WriteFromHolder also use to mean no
		// name.
		if (offset == 0)
		{
			return null;
		}
		return table.__string(offset + table.bb_pos);
	}

	public RecordHolder CreateHolder()
	{
		RecordHolder holder;
		CopyTo(holder = new RecordHolder());
		return holder;
	}

	public void CopyTo(RecordHolder holder)
	{
		holder.SetKind(GetKind());
		holder.SetName(GetName());
	}

	public static Offset<RecordField> WriteFromHolder(FlatBufferBuilder builder, RecordHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<RecordField>);
		}
		// The string is built before CreateRecord starts the table, because the builder cannot
		// create an object while a table is open. A null name gives a zero offset, which AddOffset
		// leaves out, so GetName later returns null.
		StringOffset options = ((holder.GetName() == null) ? default(StringOffset) : builder.CreateString(holder.GetName()));
		return CreateRecord(builder, holder.GetKind(), options);
	}

	public static void WriteOptions(FlatBufferBuilder builder, StringOffset options)
	{
		builder.AddOffset(1, options.Value, 0);
	}

	[SpecialName]
	public RecordKind GetKind()
	{
		int offset = table.__offset(4);
		if (offset == 0)
		{
			// A missing kind falls back to oRbS80xnxd96M, the same kind RecordHolder starts with.
			return RecordKind.oRbS80xnxd96M;
		}
		return (RecordKind)table.bb.GetInt(offset + table.bb_pos);
	}

	void ITable.Reset(int position, ByteBuffer buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer buffer)
	{
		table = new Table(position, buffer);
	}

	public static Offset<RecordField> CreateResult(FlatBufferBuilder builder)
	{
		return new Offset<RecordField>(builder.EndTable());
	}
}
