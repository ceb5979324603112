using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Table holding a uint at slot 4 (index 0) and a ushort at slot 6 (index 1).
/// </summary>
public struct UIntUShortField : ITable
{
	private TableAccessor table;

	/// <summary>
	/// Updates only when slot 4 exists; otherwise returns false without writing.
	/// </summary>
	public bool SetValue(uint value)
	{
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().aiiBfSXreLY9e(num + table.eKp6IaJ6IL4tWRYN(), value);
			return true;
		}
		return false;
	}

	public static Offset<UIntUShortField> WriteFromHolder(Builder builder, UIntUShortHolder holder)
	{
		if (holder == null)
		{
			return default(Offset<UIntUShortField>);
		}
		return CreatePair(builder, holder.GetFirst(), holder.GetSecond());
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(2);
	}

	public static UIntUShortField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(UIntUShortField));
	}

	public static Offset<UIntUShortField> CreateResult(Builder builder)
	{
		return new Offset<UIntUShortField>(builder.LrVBhBNQ84HJqY());
	}

	public static Offset<UIntUShortField> CreatePair(Builder builder, uint first, ushort second)
	{
		// Two slots are reserved for indexes 0 and 1.
		builder.oCJhIWUMHilG2wPm(2);
		// The uint is written before the ushort; changing the order may change the byte layout.
		WriteFirst(builder, first);
		WriteSecond(builder, second);
		return CreateResult(builder);
	}

	[SpecialName]
	public uint GetFirst()
	{
		int num = table.aii(4);
		if (num == 0)
		{
			return 0u;
		}
		return table.FzLXq34G6_Mc().IKMamIq1PU1MQ(num + table.eKp6IaJ6IL4tWRYN());
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	public void CopyTo(UIntUShortHolder holder)
	{
		holder.SetFirst(GetFirst());
		holder.SetSecond(GetSecond());
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public static void WriteSecond(Builder builder, ushort value)
	{
		// Index 1 maps to vtable slot 6.
		builder.cyZ4vbiG9eU9lFD(1, value, 0);
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}

	public UIntUShortField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	public static void WriteFirst(Builder builder, uint value)
	{
		builder._Xsj8_bZwQR7R(0, value, 0u);
	}

	/// <summary>
	/// Returns false when slot 6 was not stored.
	/// </summary>
	public bool SetSecond(ushort value)
	{
		int num = table.aii(6);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().BSLLVlRvr6irZ8P(num + table.eKp6IaJ6IL4tWRYN(), value);
			return true;
		}
		return false;
	}

	[SpecialName]
	public ushort GetSecond()
	{
		// A missing ushort reads as 0.
		int num = table.aii(6);
		if (num == 0)
		{
			return 0;
		}
		return table.FzLXq34G6_Mc().aff(num + table.eKp6IaJ6IL4tWRYN());
	}

	public static UIntUShortField Read(ByteBuffer2 buffer, UIntUShortField field)
	{
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public UIntUShortHolder CreateHolder()
	{
		UIntUShortHolder holder;
		CopyTo(holder = new UIntUShortHolder());
		return holder;
	}
}
