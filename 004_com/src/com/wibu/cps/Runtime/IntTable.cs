using System;
namespace com.wibu.cps.Runtime
{
	public struct IntTable : ITable
	{
		private TableAccessor accessor;

		public void CopyTo(IntValue target)
		{
			target.SetValue(Value());
		}

		public static void AddValue(Builder builder, int value)
		{
			// Zero is the default and is not stored.
			builder.AddInt(0, value, 0);
		}

		public static IntTable ReadInto(ByteBuffer2 buffer, IntTable table)
		{
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		public IntTable Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static Offset<IntTable> EndObject(Builder builder)
		{
			return new Offset<IntTable>(builder.EndTable());
		}

		public static IntTable Read(ByteBuffer2 buffer)
		{
			return ReadInto(buffer, default(IntTable));
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
		}

		public static Offset<IntTable> Pack(Builder builder, IntValue source)
		{
			if (source == null)
			{
				return default(Offset<IntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static void StartObject(Builder builder)
		{
			builder.StartTable(1);
		}

		public static Offset<IntTable> Create(Builder builder, int value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public bool SetValue(int value)
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset != 0)
			{
				// Writes a signed 4-byte value in place only when the field exists.
				accessor.GetBuffer().PutInt(fieldOffset + accessor.GetPosition(), value);
				return true;
			}
			return false;
		}

		public IntValue ToBuilder()
		{
			IntValue result = new IntValue();
			CopyTo(result);
			return result;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Value()
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset == 0)
			{
				return 0;
			}
			return accessor.GetBuffer().GetInt(fieldOffset + accessor.GetPosition());
		}
	}
}
