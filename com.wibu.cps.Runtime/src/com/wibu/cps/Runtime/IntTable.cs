using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct IntTable : ITable
	{
		private Table accessor;

		public void CopyTo(IntValue target)
		{
			target.SetValue(Value());
		}

		public static void AddValue(FlatBufferBuilder builder, int value)
		{
			// Zero is the default and is not stored.
			builder.AddInt(0, value, 0);
		}

		public static IntTable ReadInto(ByteBuffer buffer, IntTable table)
		{
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public IntTable Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static Offset<IntTable> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<IntTable>(builder.EndTable());
		}

		public static IntTable Read(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(IntTable));
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public static Offset<IntTable> Pack(FlatBufferBuilder builder, IntValue source)
		{
			if (source == null)
			{
				return default(Offset<IntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(1);
		}

		public static Offset<IntTable> Create(FlatBufferBuilder builder, int value)
		{
			builder.StartTable(1);
			AddValue(builder, value);
			return EndObject(builder);
		}

		public bool SetValue(int value)
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				// Writes a signed 4-byte value in place only when the field exists.
				accessor.bb.PutInt(fieldOffset + accessor.bb_pos, value);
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
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Value()
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset == 0)
			{
				return 0;
			}
			return accessor.bb.GetInt(fieldOffset + accessor.bb_pos);
		}
	}
}
