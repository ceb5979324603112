using System;
namespace com.wibu.cps.Runtime
{
	public struct EmptyTable2 : ITable
	{
		private TableAccessor accessor;

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer2 Buffer()
		{
			return accessor.GetBuffer();
		}

		public EmptyTableBuilder ToBuilder()
		{
			EmptyTableBuilder result = new EmptyTableBuilder();
			CopyTo(result);
			return result;
		}

		public static EmptyTable2 Read(ByteBuffer2 buffer)
		{
			return ReadInto(buffer, default(EmptyTable2));
		}

		public static void Initialize()
		{
			ErrorHelper.ValidateVersion();
		}

		public static EmptyTable2 ReadInto(ByteBuffer2 buffer, EmptyTable2 table)
		{
			return table.Reset(buffer.GetInt(buffer.GetPosition()) + buffer.GetPosition(), buffer);
		}

		public EmptyTable2 Reset(int position, ByteBuffer2 buffer)
		{
			Init(position, buffer);
			return this;
		}

		void ITable.Reset(int position, ByteBuffer2 buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer2 buffer)
		{
			accessor = new TableAccessor(position, buffer);
		}

		public static void StartObject(Builder builder)
		{
			builder.StartTable(0);
		}

		public static Offset<EmptyTable2> Pack(Builder builder, EmptyTableBuilder source)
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

		public static Offset<EmptyTable2> EndObject(Builder builder)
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
