using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct OptionalUIntTable : ITable
	{
		private Table accessor;

		public static Offset<OptionalUIntTable> Pack(FlatBufferBuilder builder, OptionalUIntValue source)
		{
			if (source == null)
			{
				return default(Offset<OptionalUIntTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static Offset<OptionalUIntTable> Create(FlatBufferBuilder builder, uint value)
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
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public static Offset<OptionalUIntTable> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<OptionalUIntTable>(builder.EndTable());
		}

		public static void AddValue(FlatBufferBuilder builder, uint value)
		{
			builder.AddUint(0, value, 0u);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Value()
		{
			// An absent field gives 0, so a stored 0 and a missing one look the same.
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

		public static OptionalUIntTable ReadInto(ByteBuffer buffer, OptionalUIntTable table)
		{
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public static OptionalUIntTable ReadDefault(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(OptionalUIntTable));
		}

		public OptionalUIntTable Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public bool SetValue(uint value)
		{
			// Gives false when the value was packed as 0, since no slot exists to overwrite.
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				accessor.bb.PutUint(fieldOffset + accessor.bb_pos, value);
				return true;
			}
			return false;
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public OptionalUIntValue ToBuilder()
		{
			OptionalUIntValue result = new OptionalUIntValue();
			CopyTo(result);
			return result;
		}
	}
}
