using System;
namespace com.wibu.cps.Runtime
{
	public struct UIntTableRef : ITable
	{
		private TableAccessor accessor;

		public static UIntTableRef Read(ByteBuffer2 buffer)
		{
			return ReadInto(buffer, default(UIntTableRef));
		}

		public static Offset<UIntTableRef> EndObject(Builder builder)
		{
			return new Offset<UIntTableRef>(builder.EndTable());
		}

		public UIntRef ToBuilder()
		{
			UIntRef result = new UIntRef();
			CopyTo(result);
			return result;
		}

		public static void AddValue(Builder builder, uint value)
		{
			builder.AddUint(0, value, 0u);
		}

		public bool SetValue(uint value)
		{
			int fieldOffset = accessor.GetFieldOffset(4);
			if (fieldOffset != 0)
			{
				// Overwrites in place only when the field is present.
				accessor.GetBuffer().PutUInt(fieldOffset + accessor.GetPosition(), value);
				return true;
			}
			return false;
		}

		public UIntTableRef Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static Offset<UIntTableRef> Create(Builder builder, uint value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public static UIntTableRef ReadInto(ByteBuffer2 buffer, UIntTableRef table)
		{
			// Follows the relative root offset at the buffer's position.
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		public void CopyTo(UIntRef target)
		{
			target.SetValue(Value());
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}

		public static void StartObject(Builder builder)
		{
			builder.StartTable(1);
		}

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		public static Offset<UIntTableRef> Pack(Builder builder, UIntRef source)
		{
			if (source == null)
			{
				return default(Offset<UIntTableRef>);
			}
			return Create(builder, source.GetValue());
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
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
	}
}
