using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct UIntTable : ITable
	{
		private Table accessor;

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static UIntTable ReadInto(ByteBuffer buffer, UIntTable table)
		{
			// The struct is changed as a copy; only the returned value is bound to the buffer.
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public void WriteTo(UIntValue target)
		{
			target.SetValue(Value());
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public bool SetValue(uint value)
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				// Changes only a stored field; a value that was left out at its default gives
				// false.
				accessor.bb.PutUint(fieldOffset + accessor.bb_pos, value);
				return true;
			}
			return false;
		}

		public UIntTable Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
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

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(1);
		}

		public static UIntTable Read(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(UIntTable));
		}

		public static Offset<UIntTable> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<UIntTable>(builder.EndTable());
		}

		public static Offset<UIntTable> Create(FlatBufferBuilder builder, uint value)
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

		public static Offset<UIntTable> Pack(FlatBufferBuilder builder, UIntValue source)
		{
			if (source == null)
			{
				return default(Offset<UIntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static void AddValue(FlatBufferBuilder builder, uint value)
		{
			// A value of 0 matches the default and is not stored.
			builder.AddUint(0, value, 0u);
		}
	}
}
