using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// View over a table holding one bool at slot 4, stored as a single byte.
/// </summary>
public struct BoolField : ITable
{
	private TableAccessor table;

	[SpecialName]
	public bool ReadValue()
	{
		int num = table.aii(4);
		if (num == 0)
		{
			return false;
		}
		// Any nonzero stored byte reads as true.
		return table.FzLXq34G6_Mc().vK8YGHYrm(num + table.eKp6IaJ6IL4tWRYN()) != 0;
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(1);
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	/// <summary>
	/// Returns false when the slot is absent; true is stored as byte 1 and false as 0.
	/// </summary>
	public bool SetValue(bool value)
	{
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().OL2PoGj_4(num + table.eKp6IaJ6IL4tWRYN(), (byte)(value ? 1u : 0u));
			return true;
		}
		return false;
	}

	public void CopyTo(BoolHolder holder)
	{
		holder.SetValue(ReadValue());
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public static BoolField Read(ByteBuffer2 buffer, BoolField field)
	{
		// The root table position is the relative offset plus its own position.
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public static Offset<BoolField> CreateResult(Builder builder)
	{
		return new Offset<BoolField>(builder.LrVBhBNQ84HJqY());
	}

	public static BoolField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(BoolField));
	}

	public BoolHolder CreateHolder()
	{
		BoolHolder holder;
		CopyTo(holder = new BoolHolder());
		return holder;
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}

	public static Offset<BoolField> WriteBool(Builder builder, bool value)
	{
		// One slot is reserved; WriteValue writes index 0 with default false.
		builder.oCJhIWUMHilG2wPm(1);
		WriteValue(builder, value);
		return CreateResult(builder);
	}

	public static Offset<BoolField> WriteFromHolder(Builder builder, BoolHolder holder)
	{
		// A null holder gives a default offset and nothing is written.
		if (holder == null)
		{
			return default(Offset<BoolField>);
		}
		return WriteBool(builder, holder.GetValue());
	}

	/// <summary>
	/// Returns the bound copy; the struct the call was made on is also updated.
	/// </summary>
	public BoolField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void WriteValue(Builder builder, bool value)
	{
		builder.agp(0, value, false);
	}
}
