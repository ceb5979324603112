/*
 * Reads and writes a two-field FlatBuffers table holding a tagged union: a one-byte kind and an
 * offset to the member table. Writing goes Start, then WriteHeader and WriteKind, then ToOffset,
 * or all at once through CreateUnion. Reading starts from FromBytes or Init, and Kind then says
 * which typed getter applies. PackInto and FromBuilder convert between this buffer view and the
 * mutable ValueHolder form.
 */
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
	public struct UnionValue : ITable
	{
		/// <summary>
		/// Set only by Init; every read goes through this position and buffer.
		/// </summary>
		private Table accessor;

		public static Offset<UnionValue> ToOffset(FlatBufferBuilder builder)
		{
			return new Offset<UnionValue>(builder.EndTable());
		}

		public static void Start(FlatBufferBuilder builder)
		{
			builder.StartTable(2);
		}

		public static void WriteKind(FlatBufferBuilder builder, UnionKind kind)
		{
			// Slot 0, vtable offset 4. A kind equal to the default 0 is not written unless the
			// builder forces defaults, and Kind then reports None.
			builder.AddByte(0, (byte)kind, 0);
		}

		public static void WriteHeader(FlatBufferBuilder builder, int valueOffset)
		{
			builder.AddOffset(1, valueOffset, 0);
		}

		public static Offset<UnionValue> CreateUnion(FlatBufferBuilder builder, UnionKind kind, int valueOffset)
		{
			// The offset is added before the byte, largest field first, which keeps padding small;
			// readers locate both fields through the vtable either way.
			builder.StartTable(2);
			UnionValue.WriteHeader(builder, valueOffset);
			UnionValue.WriteKind(builder, kind);
			return UnionValue.ToOffset(builder);
		}

		public TTable? GetTable<TTable>() where TTable : struct, ITable
		{
			// Vtable offset 6 is slot 1, the value offset; 0 means the field is absent and yields
			// null. Kind is not consulted, so the requested type must match it.
			int offset = this.accessor.__offset(6);
			if (offset == 0)
			{
				return default(TTable?);
			}
			return new TTable?(this.accessor.Union<TTable>(offset + this.accessor.bb_pos));
		}

		public LicenseSegment GetLicenseSegment()
		{
			// Taking .Value throws when the value field is absent; the same holds for every typed
			// getter below.
			return this.GetTable<LicenseSegment>().Value;
		}

		public Line GetLine()
		{
			return this.GetTable<Line>().Value;
		}

		public FlatTable GetFlatTable()
		{
			return this.GetTable<FlatTable>().Value;
		}

		public BoolField GetBoolField()
		{
			return this.GetTable<BoolField>().Value;
		}

		public IntTable GetIntTable()
		{
			return this.GetTable<IntTable>().Value;
		}

		public RecordField GetRecordField()
		{
			return this.GetTable<RecordField>().Value;
		}

		public ByteSequence GetByteSequence()
		{
			return this.GetTable<ByteSequence>().Value;
		}

		public FlagField GetFlagField()
		{
			return this.GetTable<FlagField>().Value;
		}

		public BooleanField GetBooleanField()
		{
			return this.GetTable<BooleanField>().Value;
		}

		public BoolValue2 GetBoolValue2()
		{
			return this.GetTable<BoolValue2>().Value;
		}

		public UIntTableRef GetUIntTableRef()
		{
			return this.GetTable<UIntTableRef>().Value;
		}

		public ExtendedRecord GetExtendedRecord()
		{
			return this.GetTable<ExtendedRecord>().Value;
		}

		public EmptyTable2 GetEmptyTable2()
		{
			return this.GetTable<EmptyTable2>().Value;
		}

		public KeyBlock GetKeyBlock()
		{
			return this.GetTable<KeyBlock>().Value;
		}

		public BoolTable GetBoolTable()
		{
			return this.GetTable<BoolTable>().Value;
		}

		public ByteBuffer Storage
		{
			get
			{
				return this.accessor.bb;
			}
		}

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			this.accessor = new Table(position, buffer);
		}

		/// <summary>
		/// UnionValue is a struct, so Init changes this copy and the returned copy carries the new
		/// position.
		/// </summary>
		public UnionValue WithStorage(int position, ByteBuffer buffer)
		{
			this.Init(position, buffer);
			return this;
		}

		public static UnionValue Wrap(ByteBuffer buffer, UnionValue value)
		{
			// The buffer begins with a 32-bit root offset relative to Position; for example,
			// Position 0 holding 12 puts the table at 12.
			return value.WithStorage(buffer.GetInt(buffer.Position) + buffer.Position, buffer);
		}

		public static UnionValue FromBytes(ByteBuffer buffer)
		{
			return UnionValue.Wrap(buffer, default(UnionValue));
		}

		public UnionKind Kind
		{
			get
			{
				int offset = this.accessor.__offset(4);
				if (offset == 0)
				{
					return UnionKind.None;
				}
				return (UnionKind)this.accessor.bb.Get(offset + this.accessor.bb_pos);
			}
		}

		public static void Touch()
		{
			// Referencing this generated constant makes a mismatch with the FlatBuffers library
			// fail at compile time.
			FlatBufferConstants.FLATBUFFERS_25_2_10();
		}

		public ValueHolder Pack()
		{
			ValueHolder result = new ValueHolder();
			this.PackInto(result);
			return result;
		}

		public void PackInto(ValueHolder holder)
		{
			holder.Inner = new ValueWriter();
			holder.Inner.SetKind(this.Kind);
			// Kinds without a case leave Inner holding only its kind; an absent member table
			// stores null as the value.
			switch (this.Kind)
			{
			default:
				return;
			// Some kinds map to differently named tables: EmptyTable to EmptyTable2, MessageTable
			// to LicenseSegment, Blob to ByteSequence, ColorTable to KeyBlock.
			case UnionKind.EmptyTable:
				holder.Inner.SetValue(this.GetTable<EmptyTable2>().HasValue ? this.GetTable<EmptyTable2>().Value.ToBuilder() : null);
				return;
			case UnionKind.RecordField:
				holder.Inner.SetValue(this.GetTable<RecordField>().HasValue ? this.GetTable<RecordField>().Value.CreateHolder() : null);
				return;
			case UnionKind.ExtendedRecord:
				holder.Inner.SetValue(this.GetTable<ExtendedRecord>().HasValue ? this.GetTable<ExtendedRecord>().Value.CreateWriter() : null);
				return;
			case UnionKind.FlatTable:
				holder.Inner.SetValue(this.GetTable<FlatTable>().HasValue ? this.GetTable<FlatTable>().Value.ToBuilder() : null);
				return;
			case UnionKind.BoolField:
				holder.Inner.SetValue(this.GetTable<BoolField>().HasValue ? this.GetTable<BoolField>().Value.CreateHolder() : null);
				return;
			case UnionKind.MessageTable:
				holder.Inner.SetValue(this.GetTable<LicenseSegment>().HasValue ? this.GetTable<LicenseSegment>().Value.CreateBuffer() : null);
				return;
			case UnionKind.FlagField:
				holder.Inner.SetValue(this.GetTable<FlagField>().HasValue ? this.GetTable<FlagField>().Value.CreateHolder() : null);
				return;
			case UnionKind.IntTable:
				holder.Inner.SetValue(this.GetTable<IntTable>().HasValue ? this.GetTable<IntTable>().Value.ToBuilder() : null);
				return;
			case UnionKind.Line:
				holder.Inner.SetValue(this.GetTable<Line>().HasValue ? this.GetTable<Line>().Value.CreateHandle() : null);
				return;
			case UnionKind.BoolTable:
				holder.Inner.SetValue(this.GetTable<BoolTable>().HasValue ? this.GetTable<BoolTable>().Value.ToBuilder() : null);
				return;
			case UnionKind.BooleanField:
				holder.Inner.SetValue(this.GetTable<BooleanField>().HasValue ? this.GetTable<BooleanField>().Value.CreateHolder() : null);
				return;
			case UnionKind.UIntTableRef:
				holder.Inner.SetValue(this.GetTable<UIntTableRef>().HasValue ? this.GetTable<UIntTableRef>().Value.ToBuilder() : null);
				return;
			case UnionKind.BoolValue2:
				holder.Inner.SetValue(this.GetTable<BoolValue2>().HasValue ? this.GetTable<BoolValue2>().Value.ToBox() : null);
				return;
			case UnionKind.Blob:
				holder.Inner.SetValue(this.GetTable<ByteSequence>().HasValue ? this.GetTable<ByteSequence>().Value.ToBuffer() : null);
				return;
			case UnionKind.ColorTable:
				holder.Inner.SetValue(this.GetTable<KeyBlock>().HasValue ? this.GetTable<KeyBlock>().Value.Unpack() : null);
				return;
			}
		}

		public static Offset<UnionValue> FromBuilder(FlatBufferBuilder builder, ValueHolder holder)
		{
			// A null holder yields the zero offset, so no union table is written.
			if (holder == null)
			{
				return default(Offset<UnionValue>);
			}
			UnionKind offsetType = ((holder.Inner == null) ? UnionKind.None : holder.Inner.GetKind());
			// The member is serialized before CreateUnion starts the wrapping table, since a
			// builder cannot build two tables at once. A null Inner writes kind None and offset 0.
			int offset = ((holder.Inner == null) ? 0 : ValueWriter.Pack(builder, holder.Inner));
			return UnionValue.CreateUnion(builder, offsetType, offset);
		}
	}
}
