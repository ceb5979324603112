using System;
namespace com.wibu.cps.Runtime
{
	public struct UIntTable : ITable
	{
		private TableAccessor accessor;

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		public static UIntTable ReadInto(ByteBuffer2 buffer, UIntTable table)
		{
			// The struct is changed as a copy; only the returned value is bound to the buffer.
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
		}

		public void WriteTo(UIntValue target)
		{
			target.SetValue(Value());
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}

		public bool SetValue(uint value)
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset != 0)
			{
				// Changes only a stored field; a value that was left out at its default gives
				// false.
				accessor.GetBuffer().PutUInt(fieldOffset + accessor.GetPosition(), value);
				return true;
			}
			return false;
		}

		public UIntTable Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Value()
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset == 0)
			{
				return 0u;
			}
			return accessor.GetBuffer().GetUInt(fieldOffset + accessor.GetPosition());
		}

		public static void StartObject(Builder builder)
		{
			builder.StartTable(1);
		}

		public static UIntTable Read(ByteBuffer2 buffer)
		{
			return ReadInto(buffer, default(UIntTable));
		}

		public static Offset<UIntTable> EndObject(Builder builder)
		{
			return new Offset<UIntTable>(builder.EndTable());
		}

		public static Offset<UIntTable> Create(Builder builder, uint value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public UIntValue ToBuilder()
		{
			UIntValue result = new UIntValue();
			WriteTo(result);
			return result;
		}

		public static Offset<UIntTable> Pack(Builder builder, UIntValue source)
		{
			if (source == null)
			{
				return default(Offset<UIntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static void AddValue(Builder builder, uint value)
		{
			// A value of 0 matches the default and is not stored.
			builder.AddUint(0, value, 0u);
		}
	}
}
