using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct UIntTableRef : ITable
	{
		private Table accessor;

		public static UIntTableRef Read(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(UIntTableRef));
		}

		public static Offset<UIntTableRef> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<UIntTableRef>(builder.EndTable());
		}

		public UIntRef ToBuilder()
		{
			UIntRef result = new UIntRef();
			CopyTo(result);
			return result;
		}

		public static void AddValue(FlatBufferBuilder builder, uint value)
		{
			builder.AddUint(0, value, 0u);
		}

		public bool SetValue(uint value)
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				// Overwrites in place only when the field is present.
				accessor.bb.PutUint(fieldOffset + accessor.bb_pos, value);
				return true;
			}
			return false;
		}

		public UIntTableRef Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static Offset<UIntTableRef> Create(FlatBufferBuilder builder, uint value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public static UIntTableRef ReadInto(ByteBuffer buffer, UIntTableRef table)
		{
			// Follows the relative root offset at the buffer's position.
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public void CopyTo(UIntRef target)
		{
			target.SetValue(Value());
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(1);
		}

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static Offset<UIntTableRef> Pack(FlatBufferBuilder builder, UIntRef source)
		{
			if (source == null)
			{
				return default(Offset<UIntTableRef>);
			}
			return Create(builder, source.GetValue());
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Value()
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset == 0)
			{
				return 0u;
			}
			return accessor.bb.GetUint(fieldOffset + accessor.bb_pos);
		}
	}
}
