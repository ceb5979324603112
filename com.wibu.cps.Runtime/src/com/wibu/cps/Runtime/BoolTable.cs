using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct BoolTable : ITable
	{
		private Table accessor;

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public BoolTable Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		public bool SetValue(bool value)
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				// Stores exactly 1 or 0; any byte other than zero reads back as true.
				accessor.bb.PutByte(fieldOffset + accessor.bb_pos, (byte)(value != false ? 1 : 0));
				return true;
			}
			return false;
		}

		public static Offset<BoolTable> Create(FlatBufferBuilder builder, bool value)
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

		public static void AddValue(FlatBufferBuilder builder, bool value)
		{
			// False is the default and is not stored, so SetValue on a false record gives false.
			builder.AddBool(0, value, false);
		}

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(1);
		}

		public static BoolTable Read(ByteBuffer buffer, BoolTable table)
		{
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool Value()
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset == 0)
			{
				return false;
			}
			return accessor.bb.Get(fieldOffset + accessor.bb_pos) != 0;
		}

		public void CopyTo(BoolValue target)
		{
			target.SetValue(Value());
		}

		public static Offset<BoolTable> Pack(FlatBufferBuilder builder, BoolValue source)
		{
			if (source == null)
			{
				return default(Offset<BoolTable>);
			}
			return Create(builder, source.GetValue());
		}

		public static Offset<BoolTable> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<BoolTable>(builder.EndTable());
		}

		public static BoolTable ReadDefault(ByteBuffer buffer)
		{
			return Read(buffer, default(BoolTable));
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}
	}
}
