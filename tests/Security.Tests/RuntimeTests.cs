/*
 * Exercises the runtime's FlatBuffers-based serialization from three sides. Each kind of tagged
 * value is serialized and wrapped as the root union of a finished buffer, then read back and
 * checked field by field. The verifier then gets the same builder output, both intact and after
 * targeted corruption, while hand-built byte arrays probe field and union-vector bounds. The
 * helpers Finish, UnionBytes and Read form the write-then-read path every test uses, and Cases
 * supplies the one-per-kind sample set shared by the round-trip and verifier tests. The last test
 * compares the struct marshaller's captured bytes with the native layout and reads a struct back
 * through a copy callback.
 */
using com.wibu.cps.Runtime;
using ByteBuffer = Google.FlatBuffers.ByteBuffer;
using FlatBufferBuilder = Google.FlatBuffers.FlatBufferBuilder;
using Xunit;

namespace Security.Tests;

/// <summary>The desktop app's protection runtime (com.wibu.cps.Runtime): tagged values in unions, the buffer verifier and the struct marshaller.</summary>
public class RuntimeTests
{
	/// <summary>
	/// Finish must run before DataBuffer is read, since it writes the root offset. ToSizedArray
	/// then returns only the used bytes, beginning with that root offset, which the vtable
	/// corruption test reads at index 0.
	/// </summary>
	private static byte[] Finish(FlatBufferBuilder builder, int root)
	{
		builder.Finish(root);
		return builder.DataBuffer.ToSizedArray();
	}

	/// <summary>A tagged value serialized and wrapped in a union of its kind, as the buffer's root.</summary>
	private static byte[] UnionBytes(TaggedValue value)
	{
		// 64 is only the starting capacity; the builder grows as needed.
		var builder = new FlatBufferBuilder(64);
		int offset = TaggedValue.Serialize(builder, value);
		// The union tag is the value's kind cast through byte, so the two enums must share numeric
		// codes for each kind. The round-trip test checks this by comparing both as bytes.
		return Finish(builder, UnionValue.CreateUnion(builder, (UnionKind)(byte)value.GetKind(), offset).Value);
	}

	private static UnionValue Read(byte[] bytes) => UnionValue.FromBytes(new ByteBuffer(bytes));

	private static ByteSequenceHolder PayloadOf(params byte[] items)
	{
		var payload = new ByteSequenceHolder();
		payload.SetItems(items.ToList());
		return payload;
	}

	/// <summary>One tagged value of each kind, with the check that reads it back from its union.</summary>
	private static List<(TaggedValue Value, Action<UnionValue> Check)> Cases()
	{
		// Every holder gets a non-default value, such as -5 or ulong.MaxValue, so a check can tell
		// a real read from a zero default.
		var intHolder = new IntHolder(); intHolder.SetValue(-5);
		var uintHolder = new UIntHolder(); uintHolder.SetValue(7);
		var counter = new CounterHolder(); counter.SetValue(9);
		var pair = new UIntUShortHolder(); pair.SetFirst(1); pair.SetSecond(2);
		var integer = new IntegerHolder(); integer.SetValue(3);
		var uintValue = new UIntValue(); uintValue.SetValue(11);
		var optional = new OptionalUIntValue(); optional.SetValue(12);
		var big = new UInt64Box(); big.SetValue(ulong.MaxValue);
		var record = new RecordHolder(); record.SetKind(RecordKind.Enabled); record.SetName("rec");
		var entry = new TableBuilder(); entry.SetOffset(5); entry.SetData(new List<byte> { 1, 2 }); entry.SetVTable(new List<byte> { 3 });
		var item = new ItemHolder(); item.SetIdentifier(21); item.SetRevision(2); item.SetData(new List<byte> { 8 }); item.SetChecksum(99);
		var segment = new ByteBufferHolder(); segment.SetBuffer(PayloadOf(4, 5));
		// Secondary is deliberately left unset so the check can expect null for it. The writes at
		// Extra index 15 and Meta index 63 are read back at the same indexes.
		var session = new RecordBuffer(); session.SetPrimary(PayloadOf(1)); session.SetTertiary(PayloadOf(3)); session.GetExtra().GetData()[15] = 0xAB; session.GetMeta().GetData()[63] = 0xCD;
		var handle = new Handle(); handle.SetOffset(77);

		// Each check reads the union through the accessor for its kind; several use GetTable<T>
		// with a table type whose name differs from the holder's.
		return new()
		{
			(TaggedValue.FromIntHolder(intHolder), u => Assert.Equal(-5, u.GetTable<IntField>().Value.GetValue())),
			(TaggedValue.FromUIntHolder(uintHolder), u => Assert.Equal(7u, u.GetTable<UIntField>().Value.Value())),
			(TaggedValue.FromCounterHolder(counter), u => Assert.Equal(9, u.GetTable<CounterField>().Value.GetValue())),
			(TaggedValue.FromUIntUShortHolder(pair), u => Assert.Equal((1u, (ushort)2), (u.GetTable<UIntUShortField>().Value.GetFirst(), u.GetTable<UIntUShortField>().Value.GetSecond()))),
			(TaggedValue.FromIntegerHolder(integer), u => Assert.Equal(3u, u.GetTable<IntegerField>().Value.Value())),
			(TaggedValue.FromUIntValue(uintValue), u => Assert.Equal(11u, u.GetTable<UIntTable>().Value.Value())),
			(TaggedValue.FromOptionalUIntValue(optional), u => Assert.Equal(12u, u.GetTable<OptionalUIntTable>().Value.Value())),
			(TaggedValue.FromUInt64Box(big), u => Assert.Equal(ulong.MaxValue, u.GetTable<UInt64Value>().Value.GetValue())),
			(TaggedValue.FromRecordHolder(record), u => Assert.Equal((RecordKind.Enabled, "rec"), (u.GetRecordField().GetKind(), u.GetRecordField().GetName()))),
			(TaggedValue.FromTableBuilder(entry), u =>
			{
				var read = u.GetFlatTable().ToBuilder();
				Assert.Equal(5u, read.Offset());
				Assert.Equal(new byte[] { 1, 2 }, read.Data());
				Assert.Equal(new byte[] { 3 }, read.VTable());
			}),
			(TaggedValue.FromItemHolder(item), u =>
			{
				var read = u.GetTable<ItemTable>().Value;
				Assert.Equal((21u, 2u, 99u), (read.Identifier(), read.Revision(), read.Checksum()));
				Assert.Equal(new byte[] { 8 }, read.Data());
			}),
			(TaggedValue.FromByteBufferHolder(segment), u => Assert.Equal(new byte[] { 4, 5 }, u.GetLicenseSegment().CreateBuffer().GetBuffer().GetItems())),
			(TaggedValue.FromRecordBuffer(session), u =>
			{
				var read = u.GetExtendedRecord().CreateWriter();
				Assert.Equal(new byte[] { 1 }, read.GetPrimary().GetItems());
				Assert.Null(read.GetSecondary());
				Assert.Equal(new byte[] { 3 }, read.GetTertiary().GetItems());
				Assert.Equal(0xAB, read.GetExtra().GetData()[15]);
				Assert.Equal(0xCD, read.GetMeta().GetData()[63]);
			}),
			(TaggedValue.FromHandle(handle), u => Assert.Equal(77u, u.GetTable<Section>().Value.Offset)),
			(TaggedValue.FromEmptyTableBuilder(new EmptyTableBuilder()), u => Assert.True(u.GetTable<EmptyTable2>().HasValue)),
			(TaggedValue.FromByteSequenceHolder(PayloadOf(9, 8)), u => Assert.Equal(new byte[] { 9, 8 }, u.GetByteSequence().ToBytes())),
		};
	}

	[Fact]
	public void TaggedValues_OfEachKindRoundTripThroughAUnion()
	{
		var cases = Cases();
		// Every ValueKind member but one must appear among the cases, so adding a kind without
		// adding a case fails here.
		Assert.Equal(Enum.GetValues<ValueKind>().Length - 1, cases.Select(c => c.Value.GetKind()).Distinct().Count());

		foreach (var (value, check) in cases)
		{
			var union = Read(UnionBytes(value));
			// Compared as bytes because ValueKind and UnionKind are distinct enum types.
			Assert.Equal((byte)value.GetKind(), (byte)union.Kind);
			check(union);
		}
	}

	[Fact]
	public void UnionValue_PacksToItsHolderAndBack()
	{
		var builder = new FlatBufferBuilder(32);
		var union = Read(Finish(builder, UnionValue.CreateUnion(builder, UnionKind.IntTable, IntTable.Create(builder, 42).Value).Value));

		// Pack turns the read union into a holder and FromBuilder writes that holder into a fresh
		// builder, so reading 42 again proves both directions.
		ValueHolder holder = union.Pack();
		Assert.Equal(UnionKind.IntTable, holder.Inner.GetKind());
		builder = new FlatBufferBuilder(32);
		var again = Read(Finish(builder, UnionValue.FromBuilder(builder, holder).Value));

		Assert.Equal(42, again.GetIntTable().Value());
	}

	[Fact]
	public void AbsentFieldsAndUnknownKinds_ReadAsDefaults()
	{
		var builder = new FlatBufferBuilder(16);
		// Creating with 0 is expected to leave the field absent. Value therefore reads the
		// default, and in-place SetValue returns false because no stored slot exists to overwrite.
		var table = IntTable.Read(new ByteBuffer(Finish(builder, IntTable.Create(builder, 0).Value)));
		Assert.Equal(0, table.Value());
		Assert.False(table.SetValue(1));

		// A default TaggedValue has nothing to write, so serializing it returns offset 0.
		Assert.Equal(0, TaggedValue.Serialize(new FlatBufferBuilder(16), new TaggedValue()));
		builder = new FlatBufferBuilder(16);
		// An empty holder yields kind None, typed access returns null, and packing gives a holder
		// whose inner value is null.
		var empty = Read(Finish(builder, UnionValue.FromBuilder(builder, new ValueHolder()).Value));
		Assert.Equal(UnionKind.None, empty.Kind);
		Assert.Null(empty.GetTable<IntTable>());
		Assert.Null(empty.Pack().Inner.GetValue());
	}

	private static bool Verify(byte[] bytes, VerifierOptions options = null) =>
		new IVerifier(new ByteBuffer(bytes), options).VerifyBuffer(null, false, Verifier.IsValid);

	[Fact]
	public void Verifier_AcceptsWhatTheBuilderWrote()
	{
		// The kind name is the assertion message, so a failure names the kind that did not verify.
		foreach (var (value, _) in Cases())
			Assert.True(Verify(UnionBytes(value)), value.GetKind().ToString());

		// An unknown kind is not checked against any table.
		Assert.True(FieldValidatorDispatch.ValidateByKind(new IVerifier(new ByteBuffer(new byte[8]), null), 200, 0));
	}

	[Fact]
	public void Verifier_RejectsTruncatedBadVtableTooDeepAndUnterminatedString()
	{
		var record = new RecordHolder();
		record.SetName("abc");
		byte[] bytes = UnionBytes(TaggedValue.FromRecordHolder(record));
		Assert.True(Verify(bytes));

		// Cutting off the last six bytes leaves offsets pointing past the end of the buffer.
		Assert.False(Verify(bytes[..^6]));

		byte[] badVtable = (byte[])bytes.Clone();
		// The root offset locates the table, whose first four bytes are a signed offset to its
		// vtable. The vtable lies at the table position minus that value, so -4000 puts it 4000
		// bytes past the table, beyond the buffer.
		int root = BitConverter.ToInt32(bytes, 0);
		BitConverter.GetBytes(-4000).CopyTo(badVtable, root);
		Assert.False(Verify(badVtable));

		// Depth 1 rejects and depth 2 accepts, so this buffer needs exactly two levels of nesting
		// to verify.
		Assert.False(new IVerifier(new ByteBuffer(bytes), null).WithMaxDepth(1).VerifyBuffer(null, false, Verifier.IsValid));
		Assert.True(new IVerifier(new ByteBuffer(bytes), null).WithMaxDepth(2).VerifyBuffer(null, false, Verifier.IsValid));

		byte[] unterminated = (byte[])bytes.Clone();
		// The string is found by its bytes plus terminator; replacing the zero with 'd' leaves the
		// string with no terminator where its length says it ends.
		int name = bytes.AsSpan().IndexOf("abc\0"u8);
		unterminated[name + 3] = (byte)'d';
		Assert.False(Verify(unterminated));
	}

	[Fact]
	public void Verifier_RejectsFieldsPastTheEndAndUnionVectorsWithoutValues()
	{
		// Vtable at 0 (size 6, table size 8, slot 4 at +4), table at 8, its slot 4 field at 12: two bytes, then four.
		byte[] shortField = { 6, 0, 8, 0, 4, 0, 0, 0, 8, 0, 0, 0, 42, 0 };
		byte[] fullField = { 6, 0, 8, 0, 4, 0, 0, 0, 8, 0, 0, 0, 42, 0, 0, 0 };
		// A four-byte field at 12 has only two bytes left in shortField, so both the uint and int
		// checks fail. fullField supplies all four bytes and passes.
		Assert.False(UIntReadChecks.Verify(new IVerifier(new ByteBuffer(shortField), null), 8));
		Assert.False(IntReadChecks.Verify(new IVerifier(new ByteBuffer(shortField), null), 8));
		Assert.True(UIntReadChecks.Verify(new IVerifier(new ByteBuffer(fullField), null), 8));
		// Verifying a nested buffer from the same too-short slot must fail as well.
		Assert.False(new IVerifier(new ByteBuffer(shortField), null).VerifyNestedBuffer(8, 4, null, false));

		// Root offset to a vector of one offset at 28; table at 12 with a union type vector at 20 and no value vector.
		byte[] typesOnly = { 28, 0, 0, 0, 8, 0, 8, 0, 4, 0, 0, 0, 8, 0, 0, 0, 4, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 4, 0, 0, 0, 0, 0, 0, 0 };
		// The callback accepts every element, so the rejection comes only from the missing value
		// vector.
		Assert.False(new IVerifier(new ByteBuffer(typesOnly), null).VerifyUnionVector(12, 4, 6, (verifier, type, position) => true, false));
	}

	[Fact]
	public void MarshalLayout_CapturesAndReadsStructsWithNativePaddingAndPack()
	{
		// The comparison with NativeLayout.Bytes checks that the captured bytes follow native
		// padding and pack for a struct with a nested struct.
		var outer = new Outer { Code = 3, Nested = new Inner { Tag = 1, Value = -9 }, Last = 2, Count = 77 };
		var layout = MarshalLayout.DefaultLayout;

		List<byte> bytes = layout.CaptureBytes(outer);

		Assert.Equal(NativeLayout.Bytes(outer), bytes);
		// Packed and PackedTail repeat the comparison for types with a non-default pack, one of
		// them with a nested struct at its end.
		Assert.Equal(NativeLayout.Bytes(new Packed { Tag = 1, Value = 2, Small = 3 }), layout.CaptureBytes(new Packed { Tag = 1, Value = 2, Small = 3 }));
		var packedTail = new PackedTail { Tag = 1, Nested = new Tail { Value = 2, Tag = 3 }, Last = 4 };
		Assert.Equal(NativeLayout.Bytes(packedTail), layout.CaptureBytes(packedTail));
		// ReadConditional hands the callback an unmanaged address and a size. This callback fills
		// that memory by copying the captured bytes and returns true, so the struct read back must
		// equal outer.
		Assert.Equal(outer, layout.ReadConditional<Outer>((address, size) => { System.Runtime.InteropServices.Marshal.Copy(bytes.ToArray(), 0, address, (int)size); return true; }));
		// When the callback returns false, ReadConditional yields the default struct.
		Assert.Equal(default, layout.ReadConditional<Outer>((address, size) => false));
	}
}
