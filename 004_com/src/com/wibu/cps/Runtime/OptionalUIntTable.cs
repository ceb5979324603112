using System;
namespace com.wibu.cps.Runtime
{
	public struct OptionalUIntTable : ITable
	{
		private TableAccessor accessor;

		public static Offset<OptionalUIntTable> Pack(Builder builder, OptionalUIntValue source)
		{
			if (source == null)
			{
				return default(Offset<OptionalUIntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static Offset<OptionalUIntTable> Create(Builder builder, uint value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public void CopyTo(OptionalUIntValue target)
		{
			target.SetValue(Value());
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}

		public static Offset<OptionalUIntTable> EndObject(Builder builder)
		{
			return new Offset<OptionalUIntTable>(builder.EndTable());
		}

		public static void AddValue(Builder builder, uint value)
		{
			builder.AddUint(0, value, 0u);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Value()
		{
			// An absent field gives 0, so a stored 0 and a missing one look the same.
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

		public static OptionalUIntTable ReadInto(ByteBuffer2 buffer, OptionalUIntTable table)
		{
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		public static OptionalUIntTable ReadDefault(ByteBuffer2 buffer)
		{
			return ReadInto(buffer, default(OptionalUIntTable));
		}

		public OptionalUIntTable Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		public bool SetValue(uint value)
		{
			// Gives false when the value was packed as 0, since no slot exists to overwrite.
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset != 0)
			{
				accessor.GetBuffer().PutUInt(fieldOffset + accessor.GetPosition(), value);
				return true;
			}
			return false;
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
		}

		public OptionalUIntValue ToBuilder()
		{
			OptionalUIntValue result = new OptionalUIntValue();
			CopyTo(result);
			return result;
		}
	}
}
