using System;
using Google.FlatBuffers;
namespace com.wibu.cps.Runtime
{
	public struct FlatTable : ITable
	{
		private Table accessor;

		public void WriteTo(TableBuilder builder)
		{
			// Copies the id, then both byte vectors one byte at a time, so the returned builder no
			// longer depends on the buffer.
			builder.SetOffset(Id());
			builder.SetData(new System.Collections.Generic.List<byte>());
			for (int index = 0; index < Count(); index++)
			{
				builder.Data().Add(GetItemByte(index));
			}
			builder.SetVTable(new System.Collections.Generic.List<byte>());
			for (int position = 0; position < Length(); position++)
			{
				builder.VTable().Add(GetByte(position));
			}
		}

		/// <summary>
		/// The buffer's current position holds a relative int to the root table; the table starts
		/// at that int plus the position.
		/// </summary>
		public static FlatTable ReadRoot(ByteBuffer buffer)
		{
			return ReadInto(buffer, default(FlatTable));
		}

		public static void StartObject(FlatBufferBuilder builder)
		{
			builder.StartTable(3);
		}

		public static Offset<FlatTable> CreateRecord(FlatBufferBuilder builder, uint id, VectorOffset dataOffset, VectorOffset vtableOffset)
		{
			// Three slots: slot 0 holds the id, slot 1 the vector read by Count and GetItemByte,
			// slot 2 the vector read by Length and GetByte.
			builder.StartTable(3);
			// Offsets are added before the id, so every vector must be written before StartTable,
			// or the builder is in the middle of a table.
			AddNameOffset(builder, vtableOffset);
			AddKindOffset(builder, dataOffset);
			AddVersion(builder, id);
			return EndObject(builder);
		}

		public static VectorOffset CreateBytes(FlatBufferBuilder builder, byte[] data)
		{
			builder.StartVector(1, data.Length, 1);
			builder.Put<byte>(data);
			return builder.EndVector();
		}

		public static VectorOffset CreateBytesCopy(FlatBufferBuilder builder, byte[] data)
		{
			builder.StartVector(1, data.Length, 1);
			builder.Put<byte>(data);
			return builder.EndVector();
		}

		public static void AddNameOffset(FlatBufferBuilder builder, VectorOffset offset)
		{
			// Slot 2 is vtable entry 8; a zero offset counts as default and is left out.
			builder.AddOffset(2, offset.Value, 0);
		}

		public bool SetByteAt(int index, byte value)
		{
			// Entry 8 is slot 2; zero means the vector is absent and nothing is written.
			int fieldOffset = accessor.__offset(8);
			if (fieldOffset != 0)
			{
				// The index is not checked against Length, so a caller must keep it in range.
				accessor.bb.PutByte(accessor.__vector(fieldOffset) + index, value);
				return true;
			}
			return false;
		}

		public static Offset<FlatTable> PackFrom(FlatBufferBuilder builder, TableBuilder source)
		{
			// A null source gives the default offset, which a parent can leave out as an absent
			// field.
			if (source == null)
			{
				return default(Offset<FlatTable>);
			}
			VectorOffset dataOffset;
			dataOffset = default(VectorOffset);
			VectorOffset vtableOffset;
			if (source.Data() != null)
			{
				byte[] dataBytes = source.Data().ToArray();
				// Both vectors are written before CreateRecord opens the table, since no vector
				// may be started inside an open table.
				dataOffset = CreateReversedVector(builder, dataBytes);
			}
			vtableOffset = default(VectorOffset);
			if (source.VTable() != null)
			{
				byte[] vtableBytes = source.VTable().ToArray();
				// A null list leaves the offset at default, so the field is left out and reads
				// back as empty, the same as an empty list would.
				vtableOffset = CreateReversedBytes(builder, vtableBytes);
			}
			return CreateRecord(builder, source.Offset(), dataOffset, vtableOffset);
		}

		public static VectorOffset CreateSegmentVector(FlatBufferBuilder builder, System.ArraySegment<byte> segment)
		{
			builder.StartVector(1, segment.Count, 1);
			builder.Put<byte>(segment);
			return builder.EndVector();
		}

		public static void AddLengthField(FlatBufferBuilder builder, int count)
		{
			// Opens a vector for count one-byte items without closing it; the caller adds the
			// bytes and ends it.
			builder.StartVector(1, count, 1);
		}

		public static VectorOffset CreateReversedBytes(FlatBufferBuilder builder, byte[] data)
		{
			builder.StartVector(1, data.Length, 1);
			// Bytes are added from last to first because the builder grows backwards, so the
			// vector reads back in its first order.
			for (int index = data.Length - 1; index >= 0; index--)
			{
				builder.AddByte(data[index]);
			}
			return builder.EndVector();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Count()
		{
			// Entry 6 is slot 1; an absent vector reads as length 0, not as an error.
			int fieldOffset = accessor.__offset(6);
			if (fieldOffset == 0)
			{
				return 0;
			}
			return accessor.__vector_len(fieldOffset);
		}

		public System.Nullable<System.ArraySegment<byte>> NameSegment()
		{
			// Returns null when the vector is absent, unlike Count, which gives 0.
			return accessor.__vector_as_arraysegment(6);
		}

		public bool SetUIntField(uint value)
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset != 0)
			{
				// Writes in place over the stored id; it cannot add a field that was left out at
				// its default of 0.
				accessor.bb.PutUint(fieldOffset + accessor.bb_pos, value);
				return true;
			}
			return false;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int Length()
		{
			int fieldOffset = accessor.__offset(8);
			if (fieldOffset == 0)
			{
				return 0;
			}
			return accessor.__vector_len(fieldOffset);
		}

		public static VectorOffset CreatePointerVector(FlatBufferBuilder builder, nint pointer, int length)
		{
			builder.StartVector(1, length, 1);
			builder.Put<byte>(pointer, length);
			return builder.EndVector();
		}

		public FlatTable Rebind(int position, ByteBuffer buffer)
		{
			Init(position, buffer);
			return this;
		}

		public byte GetByte(int index)
		{
			int fieldOffset = accessor.__offset(8);
			if (fieldOffset == 0)
			{
				return 0;
			}
			// An absent vector gives 0, which cannot be told apart from a stored zero byte.
			return accessor.bb.Get(accessor.__vector(fieldOffset) + index);
		}

		public byte[] GetByteVector()
		{
			return accessor.__vector_as_array<byte>(6);
		}

		public static Offset<FlatTable> EndObject(FlatBufferBuilder builder)
		{
			return new Offset<FlatTable>(builder.EndTable());
		}

		public byte GetItemByte(int index)
		{
			int fieldOffset = accessor.__offset(6);
			if (fieldOffset == 0)
			{
				return 0;
			}
			return accessor.bb.Get(accessor.__vector(fieldOffset) + index);
		}

		public static void AddCountField(FlatBufferBuilder builder, int count)
		{
			builder.StartVector(1, count, 1);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint Id()
		{
			int fieldOffset = accessor.__offset(4);
			if (fieldOffset == 0)
			{
				return 0u;
			}
			// Field offsets are relative to the table start, so the table position is added.
			return accessor.bb.GetUint(fieldOffset + accessor.bb_pos);
		}

		public TableBuilder ToBuilder()
		{
			TableBuilder builder = new TableBuilder();
			WriteTo(builder);
			return builder;
		}

		public System.Nullable<System.ArraySegment<byte>> DataSegment()
		{
			return accessor.__vector_as_arraysegment(8);
		}

		public static FlatTable ReadInto(ByteBuffer buffer, FlatTable table)
		{
			// Rebind changes a copy, because the struct is passed by value; the result must be
			// used.
			return table.Rebind(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public static void AddKindOffset(FlatBufferBuilder builder, VectorOffset offset)
		{
			builder.AddOffset(1, offset.Value, 0);
		}

		public static void AddVersion(FlatBufferBuilder builder, uint version)
		{
			// With a default of 0u, an id of 0 is not stored and reads back as 0 because the field
			// is absent.
			builder.AddUint(0, version, 0u);
		}

		public static void Initialize()
		{
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public static VectorOffset CreateSegment(FlatBufferBuilder builder, System.ArraySegment<byte> segment)
		{
			builder.StartVector(1, segment.Count, 1);
			builder.Put<byte>(segment);
			return builder.EndVector();
		}

		[System.Runtime.CompilerServices.SpecialName]
		public ByteBuffer Buffer()
		{
			return accessor.bb;
		}

		public static VectorOffset CreatePointerVectorCopy(FlatBufferBuilder builder, nint pointer, int length)
		{
			builder.StartVector(1, length, 1);
			builder.Put<byte>(pointer, length);
			return builder.EndVector();
		}

		public bool SetByteField(int index, byte value)
		{
			int fieldOffset = accessor.__offset(6);
			if (fieldOffset != 0)
			{
				accessor.bb.PutByte(accessor.__vector(fieldOffset) + index, value);
				return true;
			}
			return false;
		}

		public byte[] GetBytes()
		{
			return accessor.__vector_as_array<byte>(8);
		}

		public static VectorOffset CreateReversedVector(FlatBufferBuilder builder, byte[] data)
		{
			builder.StartVector(1, data.Length, 1);
			for (int index = data.Length - 1; index >= 0; index--)
			{
				builder.AddByte(data[index]);
			}
			return builder.EndVector();
		}
	}
}
