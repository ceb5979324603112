/*
 * Defines FlatBuffers table views and plain draft objects for three layouts: an item with an
 * identifier, revision, byte data and checksum; an entry with an identifier and two byte vectors;
 * and a handle with one identifier. Each view struct wraps a Table placed on a buffer position by
 * Initialize or a Rebind method, reads fields through vtable slots, returns 0 or empty for absent
 * ones, and can overwrite fields already present. Writing goes through WriteDraft, which encodes
 * any byte vectors first, then starts the table, adds fields from the highest index down and
 * returns the offset for the caller to finish the buffer. The ToDraft methods copy a view into a
 * draft, and each validator class checks one layout's slots with a Verifier before the view is
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.FlatBuffers;

namespace com.wibu.cps.rt
{

/// <summary>
/// Field index n lives at vtable slot 4 + 2n, so identifier, revision, data and checksum are fields
/// 0 to 3 at slots 4, 6, 8 and 10; BeginRecordHeader and WriteRecord open the table with room for
/// these four.
/// </summary>
public struct ItemRecord : IFlatObject
{
  /// <summary>
  /// Getters return 0 for an absent field, and ReadDataByte returns 0 when the vector is absent but
  /// does not check index against GetDataCount. TrySet methods patch the buffer only where the
  /// field was written; the builder drops a uint equal to its default 0 unless defaults are forced,
  /// so a record written with revision 0 has no slot and TrySetRevision returns false. FromCursor
  /// adds the int at the buffer's position to that position: at position 0 holding 12, the table
  /// starts at 12. WriteDraft encodes the vector before WriteRecord opens the table, because the
  /// builder cannot start a vector inside an open table.
  /// </summary>
  private Table accessor; public bool TrySetIdentifier(uint value) { int offset = accessor.__offset(4); if (offset != 0) { accessor.bb.PutUint(offset + accessor.bb_pos, value); return true; } else { return false; } } public byte ReadDataByte(int index) { int offset = accessor.__offset(8); return offset != 0 ? accessor.bb.Get(accessor.__vector(offset) + index) : (byte)0; } public static void WriteLength(FlatBufferBuilder builder, int count) { builder.StartVector(1, count, 1); } public byte[] ReadDataArray() { return accessor.__vector_as_array<byte>(8); } public static void WriteBody(FlatBufferBuilder builder, VectorOffset data) { builder.AddOffset(2, data.Value, 0); } public static Offset<ItemRecord> CompleteWrite(FlatBufferBuilder builder) { return new Offset<ItemRecord>(builder.EndTable()); } public static ItemRecord FromCursor(ByteBuffer buffer) { return ReadFromCursor(buffer, default(ItemRecord)); } public static ItemRecord ReadFromCursor(ByteBuffer buffer, ItemRecord record) { return record.RebindItem(buffer.GetInt(buffer.Position) + buffer.Position, buffer); } public static void WriteRevision(FlatBufferBuilder builder, uint revision) { builder.AddUint(1, revision, 0u); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetRevision() { int offset = accessor.__offset(6); return offset != 0 ? accessor.bb.GetUint(offset + accessor.bb_pos) : 0u; } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.bb; } public static VectorOffset EncodeSegment(FlatBufferBuilder builder, System.ArraySegment<byte> data) { builder.StartVector(1, data.Count, 1); builder.Add<byte>(data); return builder.EndVector(); } public bool TrySetDataByte(int index, byte value) { int offset = accessor.__offset(8); if (offset != 0) { accessor.bb.PutByte(accessor.__vector(offset) + index, value); return true; } else { return false; } } public static void WriteIdentifier(FlatBufferBuilder builder, uint identifier) { builder.AddUint(0, identifier, 0u); } public void Initialize(int position, ByteBuffer buffer) { accessor = new Table(position, buffer); } public static Offset<ItemRecord> WriteRecord(FlatBufferBuilder builder, uint identifier, uint revision, VectorOffset data, uint checksum) { builder.StartTable(4); WriteChecksum(builder, checksum); WriteBody(builder, data); WriteRevision(builder, revision); WriteIdentifier(builder, identifier); return CompleteWrite(builder); } public ItemDraft ToDraft() { ItemDraft draft = new ItemDraft(); FillItemDraft(draft); return draft; } public System.Nullable<System.ArraySegment<byte>> GetDataSegment() { return accessor.__vector_as_arraysegment(8); } public static void WriteChecksum(FlatBufferBuilder builder, uint checksum) { builder.AddUint(3, checksum, 0u); } public static VectorOffset EncodePointer(FlatBufferBuilder builder, nint pointer, int length) { builder.StartVector(1, length, 1); builder.Add<byte>(pointer, length); return builder.EndVector(); } [System.Runtime.CompilerServices.SpecialName]
  public int GetDataCount() { int offset = accessor.__offset(8); return offset != 0 ? accessor.__vector_len(offset) : 0; } public static VectorOffset EncodeBytes(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); builder.Add<byte>(data); return builder.EndVector(); } public static void InitializeNative() { FlatBufferConstants.FLATBUFFERS_25_2_10(); } public static void BeginRecordHeader(FlatBufferBuilder builder) { builder.StartTable(4); } public void FillItemDraft(ItemDraft draft) { draft.SetIdentifier(GetIdentifier()); draft.SetRevision(GetRevision()); draft.SetDataBytes(new List<byte>()); for (int i = 0; i < GetDataCount(); i++) { draft.GetDataBytes().Add(ReadDataByte(i)); } draft.SetChecksum(GetChecksum()); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetIdentifier() { int offset = accessor.__offset(4); return offset != 0 ? accessor.bb.GetUint(offset + accessor.bb_pos) : 0u; } public bool TrySetChecksum(uint value) { int offset = accessor.__offset(10); if (offset != 0) { accessor.bb.PutUint(offset + accessor.bb_pos, value); return true; } else { return false; } } [System.Runtime.CompilerServices.SpecialName]
  public uint GetChecksum() { int offset = accessor.__offset(10); return offset != 0 ? accessor.bb.GetUint(offset + accessor.bb_pos) : 0u; } public static VectorOffset EncodeReversed(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddByte(data[i]); return builder.EndVector(); } public bool TrySetRevision(uint value) { int offset = accessor.__offset(6); if (offset != 0) { accessor.bb.PutUint(offset + accessor.bb_pos, value); return true; } else { return false; } } public static Offset<ItemRecord> WriteDraft(FlatBufferBuilder builder, ItemDraft draft) { if (draft == null) { return default(Offset<ItemRecord>); } VectorOffset dataVector = default(VectorOffset); if (draft.GetDataBytes() != null) { byte[] bytes = draft.GetDataBytes().ToArray(); dataVector = EncodeReversed(builder, bytes); } return WriteRecord(builder, draft.GetIdentifier(), draft.GetRevision(), dataVector, draft.GetChecksum()); } public ItemRecord RebindItem(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } }
/// <summary>
/// Mutable copy of an ItemRecord. FillItemDraft always sets a non-null list, so a draft made from a
/// record without data is written back with an empty vector instead of none. EncodeReversed pushes
/// bytes last to first because the builder fills from the end: [1,2,3] is pushed as 3,2,1 and reads
/// back as 1,2,3.
/// </summary>
public class ItemDraft {
  /// <summary>
  /// The constructor leaves every value at 0 and the data list null, so WriteDraft on a new draft
  /// writes a table with no fields at all: each uint equals its default and the null list gives a
  /// vector offset of 0, which AddOffset leaves out.
  /// </summary>
  private uint identifier; private uint revision; private List<byte> dataBytes; private uint checksum; [System.Runtime.CompilerServices.SpecialName]
  public void SetDataBytes(List<byte> value) { dataBytes = value; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetRevision() { return revision; } [System.Runtime.CompilerServices.SpecialName]
  public void SetIdentifier(uint value) { identifier = value; } public ItemDraft() { SetIdentifier(0u); SetRevision(0u); SetDataBytes(null); SetChecksum(0u); } [System.Runtime.CompilerServices.SpecialName]
  public List<byte> GetDataBytes() { return dataBytes; } [System.Runtime.CompilerServices.SpecialName]
  public void SetRevision(uint value) { revision = value; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetChecksum() { return checksum; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetIdentifier() { return identifier; } [System.Runtime.CompilerServices.SpecialName]
  public void SetChecksum(uint value) { checksum = value; }
}
/// <summary>
/// Checks an ItemRecord-shaped table before its accessors touch the buffer.
/// </summary>
public static class RecordValidator
{
  /// <summary>
  /// The table header, then the four-byte, four-aligned fields at slots 4, 6 and 10 and the byte
  /// vector at slot 8, in order; the &amp;&amp; chain stops at the first failure. The false
  /// arguments mark every field optional, so a table with none of them passes.
  /// </summary>
  public static bool IsValidRecord(Verifier reader, uint position) { return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyField(position, 6, 4ul, 4ul, false) && reader.VerifyVectorOfData(position, 8, 1ul, false) && reader.VerifyField(position, 10, 4ul, 4ul, false) && reader.VerifyTableEnd(position); }
}

/// <summary>
/// Entry view with three fields: a uint at slot 4 (field 0) and byte vectors at slot 6 (field 1)
/// and slot 8 (field 2); BeginEntryHeader and WriteEntry open the table with room for three.
/// </summary>
public struct EntryRecord : IFlatObject
{
  /// <summary>
  /// Names here cross over: WriteKey and GetKeySegment, ReadTagByte and GetTagBytes use slot 6,
  /// while WriteValue, ReadBlobByte and GetBlobBytes use slot 8. WriteDraft writes the draft's blob
  /// data to slot 6 and its tag data to slot 8, and FillEntryDraft reads slot 6 into blob data and
  /// slot 8 into tag data, so a round trip keeps each list where it was. Both lists are encoded in
  /// reverse before WriteEntry opens the table, for the same reasons as in ItemRecord. Absent
  /// vectors read as 0 per byte and a count of 0.
  /// </summary>
  private Table accessor; public byte[] GetBlobBytes() { return accessor.__vector_as_array<byte>(8); } public EntryDraft ToEntryDraft() { EntryDraft draft = new EntryDraft(); FillEntryDraft(draft); return draft; } public static void BeginEntryHeader(FlatBufferBuilder builder) { builder.StartTable(3); } public System.Nullable<System.ArraySegment<byte>> GetBlobSegment() { return accessor.__vector_as_arraysegment(8); } public byte ReadBlobByte(int index) { int offset = accessor.__offset(8); return offset != 0 ? accessor.bb.Get(accessor.__vector(offset) + index) : (byte)0; } public static void WriteKey(FlatBufferBuilder builder, VectorOffset key) { builder.AddOffset(1, key.Value, 0); } public static void WriteValue(FlatBufferBuilder builder, VectorOffset value) { builder.AddOffset(2, value.Value, 0); } public static VectorOffset EncodeBlobSegment(FlatBufferBuilder builder, System.ArraySegment<byte> data) { builder.StartVector(1, data.Count, 1); builder.Add<byte>(data); return builder.EndVector(); } public static Offset<EntryRecord> CompleteEntryWrite(FlatBufferBuilder builder) { return new Offset<EntryRecord>(builder.EndTable()); } public static EntryRecord ReadEntry(ByteBuffer buffer, EntryRecord record) { return record.RebindEntry(buffer.GetInt(buffer.Position) + buffer.Position, buffer); } public static VectorOffset EncodeBlobBytes(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); builder.Add<byte>(data); return builder.EndVector(); } public void Initialize(int position, ByteBuffer buffer) { accessor = new Table(position, buffer); } public static void WriteEntryId(FlatBufferBuilder builder, uint entryId) { builder.AddUint(0, entryId, 0u); } public static Offset<EntryRecord> WriteDraft(FlatBufferBuilder builder, EntryDraft draft) { if (draft == null) { return default(Offset<EntryRecord>); } VectorOffset keyVector = default(VectorOffset); VectorOffset valueVector; if (draft.GetBlobData() != null) { byte[] blobBytes = draft.GetBlobData().ToArray(); keyVector = EncodeReversedBlob(builder, blobBytes); } valueVector = default(VectorOffset); if (draft.GetTagData() != null) { byte[] tagBytes = draft.GetTagData().ToArray(); valueVector = EncodeReversedTag(builder, tagBytes); } return WriteEntry(builder, draft.GetIdentifier(), keyVector, valueVector); } public static VectorOffset EncodeCountedSegment(FlatBufferBuilder builder, System.ArraySegment<byte> data) { builder.StartVector(1, data.Count, 1); builder.Add<byte>(data); return builder.EndVector(); } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.bb; } public EntryRecord RebindEntry(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } public static Offset<EntryRecord> WriteEntry(FlatBufferBuilder builder, uint entryId, VectorOffset key, VectorOffset value) { builder.StartTable(3); WriteValue(builder, value); WriteKey(builder, key); WriteEntryId(builder, entryId); return CompleteEntryWrite(builder); } public System.Nullable<System.ArraySegment<byte>> GetKeySegment() { return accessor.__vector_as_arraysegment(6); } public static VectorOffset EncodeNameBytes(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); builder.Add<byte>(data); return builder.EndVector(); } public bool TrySetEntryId(uint value) { int offset = accessor.__offset(4); if (offset != 0) { accessor.bb.PutUint(offset + accessor.bb_pos, value); return true; } else { return false; } } public bool TrySetBlobByte(int index, byte value) { int offset = accessor.__offset(8); if (offset != 0) { accessor.bb.PutByte(accessor.__vector(offset) + index, value); return true; } else { return false; } } public static void InitializeNative() { FlatBufferConstants.FLATBUFFERS_25_2_10(); } public bool TrySetTagByte(int index, byte value) { int offset = accessor.__offset(6); if (offset != 0) { accessor.bb.PutByte(accessor.__vector(offset) + index, value); return true; } else { return false; } } [System.Runtime.CompilerServices.SpecialName]
  public int GetTagCount() { int offset = accessor.__offset(6); return offset != 0 ? accessor.__vector_len(offset) : 0; } public byte ReadTagByte(int index) { int offset = accessor.__offset(6); return offset != 0 ? accessor.bb.Get(accessor.__vector(offset) + index) : (byte)0; } [System.Runtime.CompilerServices.SpecialName]
  public int GetBlobCount() { int offset = accessor.__offset(8); return offset != 0 ? accessor.__vector_len(offset) : 0; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetEntryId() { int offset = accessor.__offset(4); return offset != 0 ? accessor.bb.GetUint(offset + accessor.bb_pos) : 0u; } public static EntryRecord EntryFromCursor(ByteBuffer buffer) { return ReadEntry(buffer, default(EntryRecord)); } public byte[] GetTagBytes() { return accessor.__vector_as_array<byte>(6); } public static VectorOffset EncodeReversedBlob(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddByte(data[i]); return builder.EndVector(); } public static VectorOffset EncodeReversedTag(FlatBufferBuilder builder, byte[] data) { builder.StartVector(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.AddByte(data[i]); return builder.EndVector(); } public static VectorOffset EncodePointerBlob(FlatBufferBuilder builder, nint pointer, int length) { builder.StartVector(1, length, 1); builder.Add<byte>(pointer, length); return builder.EndVector(); } public static VectorOffset EncodePointerTag(FlatBufferBuilder builder, nint pointer, int length) { builder.StartVector(1, length, 1); builder.Add<byte>(pointer, length); return builder.EndVector(); } public static void WriteTagLength(FlatBufferBuilder builder, int count) { builder.StartVector(1, count, 1); } public void FillEntryDraft(EntryDraft draft) { draft.SetIdentifier(GetEntryId()); draft.SetBlobData(new List<byte>()); for (int i = 0; i < GetTagCount(); i++) { draft.GetBlobData().Add(ReadTagByte(i)); } draft.SetTagData(new List<byte>()); for (int j = 0; j < GetBlobCount(); j++) { draft.GetTagData().Add(ReadBlobByte(j)); } } public static void WriteLength(FlatBufferBuilder builder, int count) { builder.StartVector(1, count, 1); }
}
/// <summary>
/// Mutable copy of an EntryRecord; FillEntryDraft sets both lists to non-null lists, empty where
/// the slot is absent.
/// </summary>
public class EntryDraft {
  /// <summary>
  /// A new draft has identifier 0 and both lists null, so WriteDraft writes an entry table with no
  /// fields.
  /// </summary>
  private uint identifier; private List<byte> blobData; private List<byte> tagData; [System.Runtime.CompilerServices.SpecialName]
  public List<byte> GetTagData() { return tagData; } [System.Runtime.CompilerServices.SpecialName]
  public List<byte> GetBlobData() { return blobData; } public EntryDraft() { SetIdentifier(0u); SetBlobData(null); SetTagData(null); } [System.Runtime.CompilerServices.SpecialName]
  public void SetIdentifier(uint value) { identifier = value; } [System.Runtime.CompilerServices.SpecialName]
  public void SetTagData(List<byte> value) { tagData = value; } [System.Runtime.CompilerServices.SpecialName]
  public void SetBlobData(List<byte> value) { blobData = value; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetIdentifier() { return identifier; }
}
/// <summary>
/// Checks a table laid out like EntryRecord before it is read.
/// </summary>
public static class ShortRecordValidator
{
  /// <summary>
  /// The header, a four-byte, four-aligned field at slot 4, then byte vectors at slots 6 and 8, all
  /// optional; any failed check makes the whole result false.
  /// </summary>
  public static bool IsValidShortRecord(Verifier reader, uint position) { return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyVectorOfData(position, 6, 1ul, false) && reader.VerifyVectorOfData(position, 8, 1ul, false) && reader.VerifyTableEnd(position); }
}

/// <summary>
/// Handle view: one uint, field 0 at slot 4, in a table opened with room for one field.
/// </summary>
public struct HandleRecord : IFlatObject
{
  /// <summary>
  /// WriteHandleDraft returns offset 0 for a null draft and otherwise writes the draft's value
  /// through WriteHandle. A handle value of 0 equals the default, so it is left out unless defaults
  /// are forced; GetHandleId then reads 0 anyway, but TrySetHandleId returns false because there is
  /// no slot to overwrite. HandleFromCursor reads the root offset at the buffer's position the same
  /// way as ItemRecord.FromCursor. InitializeNativeHost makes the same version call as ce.we.
  /// </summary>
  private Table accessor; public static Offset<HandleRecord> WriteHandleDraft(FlatBufferBuilder builder, HandleDraft draft) { if (draft == null) { return default(Offset<HandleRecord>); } return WriteHandle(builder, draft.GetHandleValue()); } public HandleRecord RebindHandle(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } public static Offset<HandleRecord> CompleteHandleWrite(FlatBufferBuilder builder) { return new Offset<HandleRecord>(builder.EndTable()); } public static HandleRecord HandleFromCursor(ByteBuffer buffer) { return ReadHandle(buffer, default(HandleRecord)); } public static void InitializeNativeHost() { FlatBufferConstants.FLATBUFFERS_25_2_10(); } public bool TrySetHandleId(uint value) { int offset = accessor.__offset(4); if (offset != 0) { accessor.bb.PutUint(offset + accessor.bb_pos, value); return true; } else { return false; } } public void Initialize(int position, ByteBuffer buffer) { accessor = new Table(position, buffer); } public static void BeginHandleHeader(FlatBufferBuilder builder) { builder.StartTable(1); } public static Offset<HandleRecord> WriteHandle(FlatBufferBuilder builder, uint handleId) { builder.StartTable(1); WriteHandleId(builder, handleId); return CompleteHandleWrite(builder); } public static HandleRecord ReadHandle(ByteBuffer buffer, HandleRecord record) { return record.RebindHandle(buffer.GetInt(buffer.Position) + buffer.Position, buffer); } public static void WriteHandleId(FlatBufferBuilder builder, uint handleId) { builder.AddUint(0, handleId, 0u); } public void FillHandleDraft(HandleDraft draft) { draft.SetHandleValue(GetHandleId()); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetHandleId() { int offset = accessor.__offset(4); return offset != 0 ? accessor.bb.GetUint(offset + accessor.bb_pos) : 0u; } public HandleDraft ToHandleDraft() { HandleDraft draft = new HandleDraft(); FillHandleDraft(draft); return draft; } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.bb; }
}
/// <summary>
/// Mutable copy of a HandleRecord, filled by FillHandleDraft and written by WriteHandleDraft.
/// </summary>
public class HandleDraft {
  /// <summary>
  /// The constructor sets the value to 0, which WriteHandleDraft writes as a table with no field.
  /// </summary>
  private uint handleValue; [System.Runtime.CompilerServices.SpecialName]
  public uint GetHandleValue() { return handleValue; } [System.Runtime.CompilerServices.SpecialName]
  public void SetHandleValue(uint value) { handleValue = value; } public HandleDraft() { SetHandleValue(0u); }
}
/// <summary>
/// Checks a HandleRecord-shaped table before it is read.
/// </summary>
public static class HandleValidator
{
  /// <summary>
  /// The header, then the optional four-byte, four-aligned field at slot 4, then the table's end; a
  /// table without the field passes.
  /// </summary>
  public static bool IsValidHandle(Verifier reader, uint position) { return reader.VerifyTableStart(position) && reader.VerifyField(position, 4, 4ul, 4ul, false) && reader.VerifyTableEnd(position); }
}

}
