using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct EmptyTable2 : ITable
	{
		private Table accessor;

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public EmptyTableBuilder ToBuilder()
		{
			EmptyTableBuilder result = new EmptyTableBuilder();
			CopyTo(result);
			return result;
		}

		public static EmptyTable2 Read(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(EmptyTable2));
		}

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public static EmptyTable2 ReadInto(ByteBuffer buffer, EmptyTable2 table)
		{
			return table.Reset(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public EmptyTable2 Reset(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(0);
		}

		public static Offset<EmptyTable2> Pack(FlatBufferBuilder builder, EmptyTableBuilder source)
		{
			// A null source gives no table, while an empty source still writes one, so the two
			// stay distinct.
			if (source == null)
			{
				return default(Offset<EmptyTable2>);
			}
			StartObject(builder);
			return EndObject(builder);
		}

		public static Offset<EmptyTable2> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<EmptyTable2>(builder.EndTable());
		}

		/// <summary>
		/// Empty on purpose: there are no fields to copy.
		/// </summary>
		public void CopyTo(EmptyTableBuilder target)
		{
		}
	}
}
