using System;
namespace com.wibu.cps.Runtime
{
	public struct BoolTable : ITable
	{
		private TableAccessor accessor;

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		public BoolTable Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		public bool SetValue(bool value)
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset != 0)
			{
				// Stores exactly 1 or 0; any byte other than zero reads back as true.
				accessor.GetBuffer().PutByte(fieldOffset + accessor.GetPosition(), (byte)(value != false ? 1 : 0));
				return true;
			}
			return false;
		}

		public static Offset<BoolTable> Create(Builder builder, bool value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public BoolValue ToBuilder()
		{
			BoolValue result = new BoolValue();
			CopyTo(result);
			return result;
		}

		public static void AddValue(Builder builder, bool value)
		{
			// False is the default and is not stored, so SetValue on a false record gives false.
			builder.AddBool(0, value, false);
		}

		public static void StartObject(Builder builder)
		{
			builder.StartTable(1);
		}

		public static BoolTable Read(ByteBuffer2 buffer, BoolTable table)
		{
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool Value()
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset == 0)
			{
				return false;
			}
			return accessor.GetBuffer().GetByte(fieldOffset + accessor.GetPosition()) != 0;
		}

		public void CopyTo(BoolValue target)
		{
			target.SetValue(Value());
		}

		public static Offset<BoolTable> Pack(Builder builder, BoolValue source)
		{
			if (source == null)
			{
				return default(Offset<BoolTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static Offset<BoolTable> EndObject(Builder builder)
		{
			return new Offset<BoolTable>(builder.EndTable());
		}

		public static BoolTable ReadDefault(ByteBuffer2 buffer)
		{
			return Read(buffer, default(BoolTable));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}
	}
}
