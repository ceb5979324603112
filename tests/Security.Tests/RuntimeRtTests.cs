/*
 * Round-trips the protection runtime's flatbuffers tables and records through their builders and
 * readers. It runs the validators against intact, truncated and corrupted buffers, and compares
 * MarshalLayout's struct bytes with what Marshal.StructureToPtr produces for padded, nested and
 * packed structs. Every buffer is finished and copied into a fresh ByteBuffer, so readers start at
 * offset 0.
 */
using System.Runtime.InteropServices;
using com.wibu.cps.rt;
using Google.FlatBuffers;
using Xunit;

namespace Security.Tests;

/// <summary>The licence library's protection runtime (com.wibu.cps.rt): tables, validators and the struct marshaller.</summary>
public class RuntimeRtTests
{
	private static Payload PayloadOf(params byte[] items)
	{
		var payload = new Payload();
		payload.SetItems(items.ToList());
		return payload;
	}

	/// <summary>
	/// ToSizedArray copies only the written bytes, so the new ByteBuffer starts at the root offset
	/// that Finish wrote.
	/// </summary>
	private static ByteBuffer Finish(FlatBufferBuilder builder, int root)
	{
		builder.Finish(root);
		return new ByteBuffer(builder.DataBuffer.ToSizedArray());
	}

	/// <summary>
	/// Subtitle is left unset so the round trip can check an absent field. Color gets bytes 1–16
	/// and Tint gets bytes 100–163.
	/// </summary>
	private static PageData Page()
	{
		var page = new PageData();
		page.SetTitle(PayloadOf(1, 2, 3));
		page.SetName(PayloadOf(9));
		page.Color().SetData(Enumerable.Range(1, 16).Select(i => (byte)i).ToArray());
		page.Tint().SetData(Enumerable.Range(100, 64).Select(i => (byte)i).ToArray());
		return page;
	}

	private static ByteBuffer PageBuffer()
	{
		// 64 is only the starting capacity, and the builder grows as fields are added.
		var builder = new FlatBufferBuilder(64);
		return Finish(builder, RootTable.Pack(builder, Page()).Value);
	}

	[Fact]
	public void RootTable_PageDataRoundTripsWithAbsentFieldsAsNull()
	{
		var read = RootTable.GetRootAs(PageBuffer()).UnPack();

		Assert.Equal(new byte[] { 1, 2, 3 }, read.Title().Items());
		Assert.Null(read.Subtitle());
		Assert.Equal(new byte[] { 9 }, read.Name().Items());
		// Page() is deterministic, so a second call gives the expected blocks.
		Assert.Equal(Page().Color().GetData(), read.Color().GetData());
		Assert.Equal(Page().Tint().GetData(), read.Tint().GetData());
	}

	[Fact]
	public void ByteArrayTable_RoundTripsAndAnAbsentVectorReadsEmpty()
	{
		var builder = new FlatBufferBuilder(16);
		var table = ByteArrayTable.GetRootAs(Finish(builder, ByteArrayTable.Pack(builder, PayloadOf(5, 6, 7)).Value));
		Assert.Equal(new byte[] { 5, 6, 7 }, table.UnPack().Items());
		Assert.Equal(new byte[] { 5, 6, 7 }, table.Data());

		builder = new FlatBufferBuilder(16);
		// An empty Payload writes no Data vector.
		var empty = ByteArrayTable.GetRootAs(Finish(builder, ByteArrayTable.Pack(builder, new Payload()).Value));
		Assert.Empty(empty.UnPack().Items());
		Assert.Equal(0, empty.ByteAt(0));
		// With no vector, reads return 0 and SetByte reports false instead of writing.
		Assert.False(empty.SetByte(0, 1));
	}

	[Fact]
	public void Records_RoundTripThroughTheirDrafts()
	{
		var item = new ItemDraft();
		item.SetIdentifier(7); item.SetRevision(2); item.SetChecksum(99); item.SetDataBytes(new List<byte> { 4, 5 });
		var builder = new FlatBufferBuilder(32);
		var itemRead = ItemRecord.FromCursor(Finish(builder, ItemRecord.WriteDraft(builder, item).Value)).ToDraft();
		// Each expected value is a uint, so the tuple types match the getters' results.
		Assert.Equal((7u, 2u, 99u), (itemRead.GetIdentifier(), itemRead.GetRevision(), itemRead.GetChecksum()));
		Assert.Equal(new byte[] { 4, 5 }, itemRead.GetDataBytes());

		var entry = new EntryDraft();
		entry.SetIdentifier(3); entry.SetBlobData(new List<byte> { 1 }); entry.SetTagData(new List<byte> { 2, 2 });
		builder = new FlatBufferBuilder(32);
		var entryRecord = EntryRecord.EntryFromCursor(Finish(builder, EntryRecord.WriteDraft(builder, entry).Value));
		var entryRead = entryRecord.ToEntryDraft();
		Assert.Equal(3u, entryRead.GetIdentifier());
		Assert.Equal(new byte[] { 1 }, entryRead.GetBlobData());
		Assert.Equal(new byte[] { 2, 2 }, entryRead.GetTagData());

		var handle = new HandleDraft();
		handle.SetHandleValue(0xCAFE);
		builder = new FlatBufferBuilder(16);
		var handleRecord = HandleRecord.HandleFromCursor(Finish(builder, HandleRecord.WriteHandleDraft(builder, handle).Value));
		Assert.Equal(0xCAFEu, handleRecord.ToHandleDraft().GetHandleValue());
		// Mutates the finished buffer in place, then reads 1 back from the same table.
		Assert.True(handleRecord.TrySetHandleId(1));
		Assert.Equal(1u, handleRecord.GetHandleId());
	}

	[Fact]
	public void Validators_AcceptWhatTheBuildersWroteAndRejectTruncatedOrCorruptedBuffers()
	{
		byte[] page = PageBuffer().ToSizedArray();
		var builder = new FlatBufferBuilder(16);
		byte[] handle = Finish(builder, HandleRecord.WriteHandle(builder, 5).Value).ToSizedArray();
		var item = new ItemDraft();
		item.SetDataBytes(new List<byte> { 1 });
		builder = new FlatBufferBuilder(16);
		byte[] record = Finish(builder, ItemRecord.WriteDraft(builder, item).Value).ToSizedArray();
		var entry = new EntryDraft();
		entry.SetTagData(new List<byte> { 1 });
		builder = new FlatBufferBuilder(16);
		byte[] shortRecord = Finish(builder, EntryRecord.WriteDraft(builder, entry).Value).ToSizedArray();

		// A null identifier skips the file-identifier check, and false means the buffer has no
		// size prefix.
		static bool Valid(byte[] bytes, VerifyTableAction validator) => new Verifier(new ByteBuffer(bytes)).VerifyBuffer(null, false, validator);

		Assert.True(Valid(page, FrameChecks.IsValidFrame));
		Assert.True(Valid(handle, HeaderValidator.IsValidHeader));
		Assert.True(Valid(handle, HandleValidator.IsValidHandle));
		Assert.True(Valid(record, RecordValidator.IsValidRecord));
		Assert.True(Valid(shortRecord, ShortRecordValidator.IsValidShortRecord));

		// Removing the last 20 bytes cuts off data that the page's offsets still point to.
		Assert.False(Valid(page[..(page.Length - 20)], FrameChecks.IsValidFrame));
		Assert.False(Valid(record[..(record.Length - 4)], RecordValidator.IsValidRecord));
		byte[] corrupted = (byte[])handle.Clone();
		// The first four bytes hold the root offset, so setting byte 0 to 0xF0 makes it at least
		// 240, far past the end of this small buffer.
		corrupted[0] = 0xF0;
		Assert.False(Valid(corrupted, HandleValidator.IsValidHandle));
		// A 4-byte field where FlagChecks wants a byte vector is rejected.
		Assert.False(Valid(handle, FlagChecks.IsFlagSet));
	}

	[Fact]
	public void MarshalLayout_WritesAndReadsStructsWithNativePaddingAndPack()
	{
		// long.MaxValue - 5 sets the high bytes too, so a misplaced or truncated long would show
		// up.
		var outer = new Outer { Code = -2, Nested = new Inner { Tag = 7, Value = long.MaxValue - 5 }, Last = 9, Count = 123456 };
		var packed = new Packed { Tag = 1, Value = -1, Small = 0xBEEF };

		List<byte> outerBytes = MarshalLayout.DefaultLayout.ToByteList(outer);
		List<byte> packedBytes = MarshalLayout.DefaultLayout.ToByteList(packed);

		// Where long aligns to 8, Outer has Code at 0, Nested at 8 (Tag at 8, Value at 16), Last
		// at 24 and Count at 28, 32 bytes in all with the padding zeroed.
		Assert.Equal(NativeLayout.Bytes(outer), outerBytes);
		Assert.Equal(NativeLayout.Bytes(packed), packedBytes);
		// With Pack = 1 there is no padding: 1 + 4 + 2 = 7 bytes.
		Assert.Equal(7, packedBytes.Count);
		var packedTail = new PackedTail { Tag = 1, Nested = new Tail { Value = 2, Tag = 3 }, Last = 4 };
		// Covers a packed struct that wraps a nested unpacked struct ending in padding.
		Assert.Equal(NativeLayout.Bytes(packedTail), MarshalLayout.DefaultLayout.ToByteList(packedTail));
		// The callback fills the native buffer and returns true, so ReadStruct decodes it into an
		// equal Outer.
		Assert.Equal(outer, MarshalLayout.DefaultLayout.ReadStruct<Outer>((ptr, size) => { Marshal.Copy(outerBytes.ToArray(), 0, ptr, (int)size); return true; }));
		// When the callback returns false, ReadStruct gives default even though the buffer was
		// filled.
		Assert.Equal(default, MarshalLayout.DefaultLayout.ReadStruct<Outer>((ptr, size) => { Marshal.Copy(outerBytes.ToArray(), 0, ptr, (int)size); return false; }));
	}
}

/// <summary>Structs whose native layout has padding, nesting and Pack, and their bytes as the .NET marshaller lays them out.</summary>
internal static class NativeLayout
{
	/// <summary>
	/// Pins a managed array of the marshaller's size and lets StructureToPtr write into it.
	/// fDeleteOld is false because the array holds nothing to release.
	/// </summary>
	public static byte[] Bytes<T>(T value) where T : struct
	{
		var bytes = new byte[Marshal.SizeOf<T>()];
		var handle = GCHandle.Alloc(bytes, GCHandleType.Pinned);
		Marshal.StructureToPtr(value, handle.AddrOfPinnedObject(), false);
		// Unpins once the bytes are written, and the array is returned as an ordinary managed
		// array.
		handle.Free();
		return bytes;
	}
}

/// <summary>
/// A byte followed by a long, which leaves padding after Tag.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Inner { public byte Tag; public long Value; }

/// <summary>
/// Nests Inner, so Outer's alignment and padding follow Inner's long.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Outer { public short Code; public Inner Nested; public byte Last; public int Count; }

/// <summary>
/// Pack = 1 removes all padding between fields.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct Packed { public byte Tag; public int Value; public ushort Small; }

/// <summary>
/// Ends in a byte after an int, so the struct has trailing padding.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
internal struct Tail { public int Value; public byte Tag; }

/// <summary>
/// Packed outer struct around Tail, which keeps its own layout.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct PackedTail { public byte Tag; public Tail Nested; public byte Last; }
