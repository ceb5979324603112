using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Single bool at slot 4, stored as one byte, with the same layout as BoolField.
/// </summary>
public struct FlagField : ITable
{
	private TableAccessor table;

	public static void WriteFlag(Builder builder, bool value)
	{
		builder.agp(0, value, false);
	}

	public static void ThrowIfInvalid()
	{
		ErrorHelper.agv();
	}

	public static Offset<FlagField> CreateResult(Builder builder)
	{
		return new Offset<FlagField>(builder.LrVBhBNQ84HJqY());
	}

	public static FlagField FromContext(ByteBuffer2 buffer)
	{
		return Read(buffer, default(FlagField));
	}

	public static void BeginWrite(Builder builder)
	{
		builder.oCJhIWUMHilG2wPm(1);
	}

	public static Offset<FlagField> WriteFromHolder(Builder builder, FlagHolder holder)
	{
		// A null holder yields a default offset.
		if (holder == null)
		{
			return default(Offset<FlagField>);
		}
		return CreateFromFlag(builder, holder.GetValue());
	}

	public static Offset<FlagField> CreateFromFlag(Builder builder, bool value)
	{
		// One slot is reserved; WriteFlag writes index 0 with default false.
		builder.oCJhIWUMHilG2wPm(1);
		WriteFlag(builder, value);
		return CreateResult(builder);
	}

	[SpecialName]
	public bool GetValue()
	{
		int num = table.aii(4);
		if (num == 0)
		{
			return false;
		}
		// Any nonzero byte reads as true; an absent slot reads as false.
		return table.FzLXq34G6_Mc().vK8YGHYrm(num + table.eKp6IaJ6IL4tWRYN()) != 0;
	}

	public bool SetValue(bool value)
	{
		// Returns false when slot 4 is absent; true is stored as 1.
		int num = table.aii(4);
		if (num != 0)
		{
			table.FzLXq34G6_Mc().OL2PoGj_4(num + table.eKp6IaJ6IL4tWRYN(), (byte)(value ? 1u : 0u));
			return true;
		}
		return false;
	}

	public FlagField Bind(int position, ByteBuffer2 buffer)
	{
		Assign(position, buffer);
		return this;
	}

	void ITable.Reset(int position, ByteBuffer2 buffer) { Assign(position, buffer); }

	public void Assign(int position, ByteBuffer2 buffer)
	{
		table = new TableAccessor(position, buffer);
	}

	[SpecialName]
	public ByteBuffer2 Context()
	{
		return table.FzLXq34G6_Mc();
	}

	public void CopyTo(FlagHolder holder)
	{
		holder.SetValue(GetValue());
	}

	public static FlagField Read(ByteBuffer2 buffer, FlagField field)
	{
		return field.Bind(buffer.immLlHl8LYmp(buffer.afm()) + buffer.afm(), buffer);
	}

	public FlagHolder CreateHolder()
	{
		FlagHolder holder;
		CopyTo(holder = new FlagHolder());
		return holder;
	}
}
