using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Table with a kind at slot 4 (int-sized) and a name string at slot 6.
/// </summary>
public struct RecordField : ITable
{
	private TableAccessor table;

	public static Offset<RecordField> CreateRecord(Builder builder, RecordKind kind, OptionsBlock options)
	{
		// Two slots are reserved because index 1, the options or name, is written too.
		builder.oCJhIWUMHilG2wPm(2);
		// Options are written before the kind; both go into the same open table.
		WriteOptions(builder, options);
		WriteKind(builder, kind);
		return CreateResult(builder);
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	/// <summary>
	/// Raw bytes of slot 6; the result depends on the accessor used.
	/// </summary>
	public byte[] GetBytes()
	{
		return table.vuVIxD142pemPts0m4mLn5w<byte>(6);
	}

	public bool SetKind(RecordKind kind)
	{
		// Returns false if no kind was stored; the enum is written as its int value.
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().WCYWXh8qCZH9(num + table.eKp6IaJ6IL4tWRYN(), (int)kind);
			return true;
		}
		return false;
	}

	public static RecordField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(RecordField));
	}

	public static RecordField Read(ByteBuffer2 buffer, RecordField field)
	{
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public static void WriteKind(Builder builder, RecordKind kind)
	{
		builder.wnoh1ftoTydq(0, (int)kind, 0);
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(2);
	}

	public RecordField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public System.ArraySegment<byte>? GetSegment()
	{
		// Segment view of slot 6 for reading without copying to a new array.
		return table.XQ2mgXFXJkz2Fcs6iKLVOcBPqtwC_Z(6);
	}

	[SpecialName]
	public string GetName()
	{
		// An absent name returns null rather than an empty string.
		int num = table.aii(6);
		if (num == 0)
		{
			return null;
		}
		// Reads the string the slot points to, relative to the table position.
		return table.kkyRUEDGevjI8R(num + table.eKp6IaJ6IL4tWRYN());
	}

	public RecordHolder CreateHolder()
	{
		RecordHolder holder;
		CopyTo(holder = new RecordHolder());
		return holder;
	}

	/// <summary>
	/// Copies both the kind and the name; a null name stays null.
	/// </summary>
	public void CopyTo(RecordHolder holder)
	{
		holder.SetKind(GetKind());
		holder.SetName(GetName());
	}

	public static Offset<RecordField> WriteFromHolder(Builder builder, RecordHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<RecordField>);
		}
		// The name string must be created before CreateRecord opens the table; a null name writes
		// a default block.
		OptionsBlock options = ((holder.GetName() == null) ? default(OptionsBlock) : builder.Jr0lZ18uXz5uNHSfzS(holder.GetName()));
		return CreateRecord(builder, holder.GetKind(), options);
	}

	public static void WriteOptions(Builder builder, OptionsBlock options)
	{
		// Index 1 in the builder matches vtable slot 6: (6 - 4) / 2 = 1.
		builder.w09Skv5HfALXVFS(1, options.ahy, 0);
	}

	[SpecialName]
	public RecordKind GetKind()
	{
		int num = table.aii(4);
		// An absent kind returns the enum member used as its default.
		if (num == 0)
		{
			return RecordKind.oRbS80xnxd96M;
		}
		return (RecordKind)table.FzLXq34G6_Mc().immLlHl8LYmp(num + table.eKp6IaJ6IL4tWRYN());
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}

	public static Offset<RecordField> CreateResult(Builder builder)
	{
		return new Offset<RecordField>(builder.LrVBhBNQ84HJqY());
	}
}
