using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// View over a table holding one signed int at slot 4.
/// </summary>
public struct IntField : ITable
{
	private TableAccessor table;

	/// <summary>
	/// Returns false when slot 4 was not stored; absent fields cannot be added in place.
	/// </summary>
	public bool SetValue(int value)
	{
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().WCYWXh8qCZH9(num + table.eKp6IaJ6IL4tWRYN(), value);
			return true;
		}
		return false;
	}

	public static Offset<IntField> CreateResult(Builder builder)
	{
		return new Offset<IntField>(builder.LrVBhBNQ84HJqY());
	}

	public IntField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(1);
	}

	public static IntField Read(ByteBuffer2 buffer, IntField field)
	{
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public static void WriteInt(Builder builder, int value)
	{
		// Passing default 0 as the last argument lets a value of 0 be treated as the default.
		builder.wnoh1ftoTydq(0, value, 0);
	}

	public static Offset<IntField> CreateFromInt(Builder builder, int value)
	{
		// One slot must be reserved before WriteInt, and CreateResult closes the table.
		builder.oCJhIWUMHilG2wPm(1);
		WriteInt(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public int GetValue()
	{
		int num = table.aii(4);
		// An absent slot reads as 0, indistinguishable from a stored 0.
		if (num == 0)
		{
			return 0;
		}
		return table.FzLXq34G6_Mc().immLlHl8LYmp(num + table.eKp6IaJ6IL4tWRYN());
	}

	public static Offset<IntField> WriteFromHolder(Builder builder, IntHolder holder)
	{
		// A null holder returns a default offset.
		if (holder == null)
		{
			return default(Offset<IntField>);
		}
		return CreateFromInt(builder, holder.GetValue());
	}

	public static IntField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(IntField));
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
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
