using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Single int at slot 4, with the same layout as IntField.
/// </summary>
public struct CounterField : ITable
{
	private TableAccessor table;

	public static CounterField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(CounterField));
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}

	public CounterField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static CounterField Read(ByteBuffer2 buffer, CounterField field)
	{
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public static Offset<CounterField> CreateResult(Builder builder)
	{
		return new Offset<CounterField>(builder.LrVBhBNQ84HJqY());
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(1);
	}

	[SpecialName]
	public int GetValue()
	{
		// An absent slot reads as 0.
		int num = table.aii(4);
		if (num == 0)
		{
			return 0;
		}
		return table.FzLXq34G6_Mc().immLlHl8LYmp(num + table.eKp6IaJ6IL4tWRYN());
	}

	public static void WriteCount(Builder builder, int value)
	{
		// A value of 0 matches the default passed here.
		builder.wnoh1ftoTydq(0, value, 0);
	}

	public void CopyTo(CounterHolder holder)
	{
		holder.SetValue(GetValue());
	}

	public static Offset<CounterField> CreateFromCount(Builder builder, int value)
	{
		// Reserve one slot, write index 0, then close the table.
		builder.oCJhIWUMHilG2wPm(1);
		WriteCount(builder, value);
		return CreateResult(builder);
	}

	public bool SetValue(int value)
	{
		// Returns false when slot 4 is absent; nothing is written.
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().WCYWXh8qCZH9(num + table.eKp6IaJ6IL4tWRYN(), value);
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
		ErrorHelper.agv();
	}

	public static Offset<CounterField> WriteFromHolder(Builder builder, CounterHolder holder)
	{
		// A null holder returns a default offset.
		if (holder == null)
		{
			return default(Offset<CounterField>);
		}
		return CreateFromCount(builder, holder.GetValue());
	}
}
