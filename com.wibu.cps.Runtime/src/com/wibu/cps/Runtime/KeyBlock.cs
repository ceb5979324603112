using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
	/// <summary>
	/// Fixed 64-byte value stored inline, written and read like Uint128Value.
	/// </summary>
	public struct KeyBlock : ITable
	{
		private StructView accessor;

		void ITable.Reset(int position, ByteBuffer buffer) { InitFrom(position, buffer); }

		public KeyBlock InitFrom(int position, ByteBuffer buffer)
		{
			accessor = new StructView(position, buffer);
			return this;
		}

		/// <summary>
		/// A null value writes nothing. The builder fills from the end, so bytes 63 down to 0 are
		/// pushed and the block reads back in array order.
		/// </summary>
		public static Offset<KeyBlock> Pack(FlatBufferBuilder builder, KeyBlockObject value)
		{
			if (value == null)
			{
				return default(Offset<KeyBlock>);
			}
			builder.Prep(1, 64);
			for (int index = 64; index > 0; index--)
			{
				builder.PutByte(value.GetData()[index - 1]);
			}
			return new Offset<KeyBlock>(builder.Offset);
		}

		public KeyBlockObject Unpack()
		{
			KeyBlockObject value = new KeyBlockObject();
			for (int index = 0; index < 64; index++)
			{
				value.GetData()[index] = accessor.Buffer.Get(accessor.Offset + index);
			}
			return value;
		}
	}

	public class KeyBlockObject
	{
		private byte[] data;

		[System.Runtime.CompilerServices.SpecialName]
		public void SetData(byte[] value)
		{
			data = value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public byte[] GetData()
		{
			return data;
		}

		public KeyBlockObject()
		{
			SetData(new byte[64]);
		}
	}
}
