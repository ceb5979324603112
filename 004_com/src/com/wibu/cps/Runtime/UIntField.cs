using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Typed view over one stored table whose only field is a uint at slot 4.
/// </summary>
public struct UIntField : ITable
{
	private TableAccessor table;

	public static UIntField FromContext(ByteBuffer2 buffer)
	{
		// Binds a fresh default struct, so no earlier binding carries over.
		return Read(buffer, default(UIntField));
	}

	public static void WriteValue(Builder builder, uint value)
	{
		builder._Xsj8_bZwQR7R(0, value, 0u);
	}

	/// <summary>
	/// The holder must not be null; an absent slot copies 0 into it.
	/// </summary>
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

	public static UIntField Read(ByteBuffer2 buffer, UIntField field)
	{
		// The root position is the stored relative offset plus the position it was read from.
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public static Offset<UIntField> CreateResult(Builder builder)
	{
		return new Offset<UIntField>(builder.LrVBhBNQ84HJqY());
	}

	/// <summary>
	/// Returns false, and writes nothing, when the slot is absent from the stored table; in-place
	/// update never adds a field.
	/// </summary>
	public bool SetValue(uint value)
	{
		int num = table.aii(4);
		if (num != 0)
		{
			// The field address is the slot offset from the vtable plus the table's own position.
			table.FzLXq34G6_Mc().aiiBfSXreLY9e(num + table.eKp6IaJ6IL4tWRYN(), value);
			return true;
		}
		return false;
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	/// <summary>
	/// One field slot is reserved; WriteValue must follow before CreateResult.
	/// </summary>
	public static void PrepareWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(1);
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public static Offset<UIntField> WriteFromHolder(Builder builder, UIntHolder holder)
	{
		// A null holder yields a default offset instead of writing an empty table.
		if (holder == null)
		{
			return default(Offset<UIntField>);
		}
		return WriteUInt(builder, holder.GetValue());
	}

	public static Offset<UIntField> WriteUInt(Builder builder, uint value)
	{
		// The slot count must cover every index written next, here only index 0.
		builder.oCJhIWUMHilG2wPm(1);
		// A value equal to the default 0 passes 0u as the default to the builder call.
		WriteValue(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public uint Value()
	{
		int num = table.aii(4);
		// A zero slot offset means the field was not stored, so the default 0 is returned.
		if (num == 0)
		{
			return 0u;
		}
		return table.FzLXq34G6_Mc().IKMamIq1PU1MQ(num + table.eKp6IaJ6IL4tWRYN());
	}

	/// <summary>
	/// Returns this copy after binding; since this is a struct, the caller must use the return
	/// value.
	/// </summary>
	public UIntField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}
}
