using System;
using System.Collections.Generic;
using System.Linq;

namespace com.wibu.cps.rt
{
using global::System;

/// <summary>
/// View over one item record in a shared buffer. Fields sit in slots 4, 6, 8 and 10: identifier,
/// revision, data bytes and checksum. Each writer uses the matching field index 0 to 3, so slot = 4
/// + 2 × index, for example checksum index 3 → slot 10.
/// </summary>
public struct ItemRecord : IFlatObject
{
  /// <summary>
  /// A zero offset means the field is absent from this record. Getters then return 0 or an empty
  /// count, and the TrySet methods return false, because in-place setters can only overwrite a
  /// field that is already stored and cannot add one. ReadDataByte and TrySetDataByte expect 0
  /// &lt;= index &lt; GetDataCount(). WriteDraft encodes the data vector before WriteRecord opens
  /// the record header, because the vector cannot be written while the record is open.
  /// EncodeReversed pushes bytes from the last index down to 0. A null byte list in a draft leaves
  /// the data vector at its default instead of writing an empty one.
  /// </summary>
  private FieldAccessor accessor; public bool TrySetIdentifier(uint value) { int offset = accessor.acz(4); if (offset != 0) { accessor.xWGZ3UIaYs05().aad(offset + accessor.CdE9fzoPgjcDceqx(), value); return true; } else { return false; } } public byte ReadDataByte(int index) { int offset = accessor.acz(8); return offset != 0 ? accessor.xWGZ3UIaYs05().aal(accessor.Jn5CRrJdpd9E06(offset) + index) : (byte)0; } public static void WriteLength(Builder builder, int count) { builder.BrkGqffYZqZkqJxTZ(1, count, 1); } public byte[] ReadDataArray() { return accessor.acx<byte>(8); } public static void WriteBody(Builder builder, ByteVector data) { builder.WSy4oRucqqJ1KIs(2, data.dILG5Vayy1E, 0); } public static Offset<ItemRecord> CompleteWrite(Builder builder) { return new Offset<ItemRecord>(builder.zt4y_b5FOJNZ4O()); } public static ItemRecord FromCursor(ByteBuffer buffer) { return ReadFromCursor(buffer, default(ItemRecord)); } public static ItemRecord ReadFromCursor(ByteBuffer buffer, ItemRecord record) { return record.RebindItem(buffer.YzJ6KygiwWeq(buffer.zz()) + buffer.zz(), buffer); } public static void WriteRevision(Builder builder, uint revision) { builder.hV4uv8HnF4ASf(1, revision, 0u); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetRevision() { int offset = accessor.acz(6); return offset != 0 ? accessor.xWGZ3UIaYs05().aaj(offset + accessor.CdE9fzoPgjcDceqx()) : 0u; } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.xWGZ3UIaYs05(); } public static ByteVector EncodeSegment(Builder builder, System.ArraySegment<byte> data) { builder.BrkGqffYZqZkqJxTZ(1, data.Count, 1); builder.kYgsSQQPQ<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } public bool TrySetDataByte(int index, byte value) { int offset = accessor.acz(8); if (offset != 0) { accessor.xWGZ3UIaYs05().cUhkK0DLv(accessor.Jn5CRrJdpd9E06(offset) + index, value); return true; } else { return false; } } public static void WriteIdentifier(Builder builder, uint identifier) { builder.hV4uv8HnF4ASf(0, identifier, 0u); } public void Initialize(int position, ByteBuffer buffer) { accessor = new FieldAccessor(position, buffer); } public static Offset<ItemRecord> WriteRecord(Builder builder, uint identifier, uint revision, ByteVector data, uint checksum) { builder.W1tIdgglDli_seuC(4); WriteChecksum(builder, checksum); WriteBody(builder, data); WriteRevision(builder, revision); WriteIdentifier(builder, identifier); return CompleteWrite(builder); } public ItemDraft ToDraft() { ItemDraft draft = new ItemDraft(); FillItemDraft(draft); return draft; } public System.Nullable<System.ArraySegment<byte>> GetDataSegment() { return accessor.act(8); } public static void WriteChecksum(Builder builder, uint checksum) { builder.hV4uv8HnF4ASf(3, checksum, 0u); } public static ByteVector EncodePointer(Builder builder, nint pointer, int length) { builder.BrkGqffYZqZkqJxTZ(1, length, 1); builder.FocpL7XMw<byte>(pointer, length); return builder.EJLEpCA3rU8Ov8x(); } [System.Runtime.CompilerServices.SpecialName]
  public int GetDataCount() { int offset = accessor.acz(8); return offset != 0 ? accessor.acw(offset) : 0; } public static ByteVector EncodeBytes(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); builder.uVKhcfKqr<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } public static void InitializeNative() { IRuntimeHelper.abm(); } public static void BeginRecordHeader(Builder builder) { builder.W1tIdgglDli_seuC(4); } public void FillItemDraft(ItemDraft draft) { draft.SetIdentifier(GetIdentifier()); draft.SetRevision(GetRevision()); draft.SetDataBytes(new List<byte>()); for (int i = 0; i < GetDataCount(); i++) { draft.GetDataBytes().Add(ReadDataByte(i)); } draft.SetChecksum(GetChecksum()); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetIdentifier() { int offset = accessor.acz(4); return offset != 0 ? accessor.xWGZ3UIaYs05().aaj(offset + accessor.CdE9fzoPgjcDceqx()) : 0u; } public bool TrySetChecksum(uint value) { int offset = accessor.acz(10); if (offset != 0) { accessor.xWGZ3UIaYs05().aad(offset + accessor.CdE9fzoPgjcDceqx(), value); return true; } else { return false; } } [System.Runtime.CompilerServices.SpecialName]
  public uint GetChecksum() { int offset = accessor.acz(10); return offset != 0 ? accessor.xWGZ3UIaYs05().aaj(offset + accessor.CdE9fzoPgjcDceqx()) : 0u; } public static ByteVector EncodeReversed(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.UijP7FBNRQnaG(data[i]); return builder.EJLEpCA3rU8Ov8x(); } public bool TrySetRevision(uint value) { int offset = accessor.acz(6); if (offset != 0) { accessor.xWGZ3UIaYs05().aad(offset + accessor.CdE9fzoPgjcDceqx(), value); return true; } else { return false; } } public static Offset<ItemRecord> WriteDraft(Builder builder, ItemDraft draft) { if (draft == null) { return default(Offset<ItemRecord>); } ByteVector dataVector; dataVector = default(ByteVector); if (draft.GetDataBytes() != null) { byte[] bytes = draft.GetDataBytes().ToArray(); dataVector = EncodeReversed(builder, bytes); } return WriteRecord(builder, draft.GetIdentifier(), draft.GetRevision(), dataVector, draft.GetChecksum()); } public ItemRecord RebindItem(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } }
/// <summary>
/// Editable copy of an ItemRecord, detached from the buffer. ToDraft fills it, and WriteDraft
/// writes it to a new record.
/// </summary>
public class ItemDraft {
  /// <summary>
  /// A new draft has every number at 0 and the byte list null. A null list is written with no data
  /// vector, while FillItemDraft always sets a list, even an empty one.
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
/// Layout check for the ItemRecord slot layout before the record is read.
/// </summary>
public static class RecordValidator
{
  /// <summary>
  /// Checks the four-byte fields in slots 4, 6 and 10 and the byte vector in slot 8. These are the
  /// same slots ItemRecord reads. The checks short-circuit, so a failed header check skips the
  /// field checks.
  /// </summary>
  public static bool IsValidRecord(BitReader reader, uint position) { return reader.d0yDePUsw9IhmXJwdDfTap(position) && reader._sp0feqZvt3iOfMx7(position, 4, 4ul, 4ul, false) && reader._sp0feqZvt3iOfMx7(position, 6, 4ul, 4ul, false) && reader.acb(position, 8, 1ul, false) && reader._sp0feqZvt3iOfMx7(position, 10, 4ul, 4ul, false) && reader.abu(position); }
}

/// <summary>
/// View over one entry record: an identifier in slot 4 and two byte vectors in slots 6 and 8.
/// WriteKey uses field index 1, which is slot 6 and is read by the Tag methods. WriteValue uses
/// index 2, which is slot 8 and is read by the Blob methods.
/// </summary>
public struct EntryRecord : IFlatObject
{
  /// <summary>
  /// The draft names cross over between writing and reading. WriteDraft writes draft blob data as
  /// the key in slot 6. FillEntryDraft reads slot 6 (tag) back into blob data and slot 8 (blob)
  /// into tag data. A round trip through a draft therefore keeps each list in its own field.
  /// Changing only one side would swap the two vectors. Both vectors are encoded before WriteEntry
  /// opens the record. Byte index arguments must be below the matching count.
  /// </summary>
  private FieldAccessor accessor; public byte[] GetBlobBytes() { return accessor.acx<byte>(8); } public EntryDraft ToEntryDraft() { EntryDraft draft = new EntryDraft(); FillEntryDraft(draft); return draft; } public static void BeginEntryHeader(Builder builder) { builder.W1tIdgglDli_seuC(3); } public System.Nullable<System.ArraySegment<byte>> GetBlobSegment() { return accessor.act(8); } public byte ReadBlobByte(int index) { int offset = accessor.acz(8); return offset != 0 ? accessor.xWGZ3UIaYs05().aal(accessor.Jn5CRrJdpd9E06(offset) + index) : (byte)0; } public static void WriteKey(Builder builder, ByteVector key) { builder.WSy4oRucqqJ1KIs(1, key.dILG5Vayy1E, 0); } public static void WriteValue(Builder builder, ByteVector value) { builder.WSy4oRucqqJ1KIs(2, value.dILG5Vayy1E, 0); } public static ByteVector EncodeBlobSegment(Builder builder, System.ArraySegment<byte> data) { builder.BrkGqffYZqZkqJxTZ(1, data.Count, 1); builder.kYgsSQQPQ<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } public static Offset<EntryRecord> CompleteEntryWrite(Builder builder) { return new Offset<EntryRecord>(builder.zt4y_b5FOJNZ4O()); } public static EntryRecord ReadEntry(ByteBuffer buffer, EntryRecord record) { return record.RebindEntry(buffer.YzJ6KygiwWeq(buffer.zz()) + buffer.zz(), buffer); } public static ByteVector EncodeBlobBytes(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); builder.uVKhcfKqr<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } public void Initialize(int position, ByteBuffer buffer) { accessor = new FieldAccessor(position, buffer); } public static void WriteEntryId(Builder builder, uint entryId) { builder.hV4uv8HnF4ASf(0, entryId, 0u); } public static Offset<EntryRecord> WriteDraft(Builder builder, EntryDraft draft) { if (draft == null) { return default(Offset<EntryRecord>); } ByteVector keyVector; keyVector = default(ByteVector); ByteVector valueVector; if (draft.GetBlobData() != null) { byte[] blobBytes = draft.GetBlobData().ToArray(); keyVector = EncodeReversedBlob(builder, blobBytes); } valueVector = default(ByteVector); if (draft.GetTagData() != null) { byte[] tagBytes = draft.GetTagData().ToArray(); valueVector = EncodeReversedTag(builder, tagBytes); } return WriteEntry(builder, draft.GetIdentifier(), keyVector, valueVector); } public static ByteVector EncodeCountedSegment(Builder builder, System.ArraySegment<byte> data) { builder.BrkGqffYZqZkqJxTZ(1, data.Count, 1); builder.kYgsSQQPQ<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.xWGZ3UIaYs05(); } public EntryRecord RebindEntry(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } public static Offset<EntryRecord> WriteEntry(Builder builder, uint entryId, ByteVector key, ByteVector value) { builder.W1tIdgglDli_seuC(3); WriteValue(builder, value); WriteKey(builder, key); WriteEntryId(builder, entryId); return CompleteEntryWrite(builder); } public System.Nullable<System.ArraySegment<byte>> GetKeySegment() { return accessor.act(6); } public static ByteVector EncodeNameBytes(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); builder.uVKhcfKqr<byte>(data); return builder.EJLEpCA3rU8Ov8x(); } public bool TrySetEntryId(uint value) { int offset = accessor.acz(4); if (offset != 0) { accessor.xWGZ3UIaYs05().aad(offset + accessor.CdE9fzoPgjcDceqx(), value); return true; } else { return false; } } public bool TrySetBlobByte(int index, byte value) { int offset = accessor.acz(8); if (offset != 0) { accessor.xWGZ3UIaYs05().cUhkK0DLv(accessor.Jn5CRrJdpd9E06(offset) + index, value); return true; } else { return false; } } public static void InitializeNative() { IRuntimeHelper.abm(); } public bool TrySetTagByte(int index, byte value) { int offset = accessor.acz(6); if (offset != 0) { accessor.xWGZ3UIaYs05().cUhkK0DLv(accessor.Jn5CRrJdpd9E06(offset) + index, value); return true; } else { return false; } } [System.Runtime.CompilerServices.SpecialName]
  public int GetTagCount() { int offset = accessor.acz(6); return offset != 0 ? accessor.acw(offset) : 0; } public byte ReadTagByte(int index) { int offset = accessor.acz(6); return offset != 0 ? accessor.xWGZ3UIaYs05().aal(accessor.Jn5CRrJdpd9E06(offset) + index) : (byte)0; } [System.Runtime.CompilerServices.SpecialName]
  public int GetBlobCount() { int offset = accessor.acz(8); return offset != 0 ? accessor.acw(offset) : 0; } [System.Runtime.CompilerServices.SpecialName]
  public uint GetEntryId() { int offset = accessor.acz(4); return offset != 0 ? accessor.xWGZ3UIaYs05().aaj(offset + accessor.CdE9fzoPgjcDceqx()) : 0u; } public static EntryRecord EntryFromCursor(ByteBuffer buffer) { return ReadEntry(buffer, default(EntryRecord)); } public byte[] GetTagBytes() { return accessor.acx<byte>(6); } public static ByteVector EncodeReversedBlob(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.UijP7FBNRQnaG(data[i]); return builder.EJLEpCA3rU8Ov8x(); } public static ByteVector EncodeReversedTag(Builder builder, byte[] data) { builder.BrkGqffYZqZkqJxTZ(1, data.Length, 1); for (int i = data.Length - 1; i >= 0; i--) builder.UijP7FBNRQnaG(data[i]); return builder.EJLEpCA3rU8Ov8x(); } public static ByteVector EncodePointerBlob(Builder builder, nint pointer, int length) { builder.BrkGqffYZqZkqJxTZ(1, length, 1); builder.FocpL7XMw<byte>(pointer, length); return builder.EJLEpCA3rU8Ov8x(); } public static ByteVector EncodePointerTag(Builder builder, nint pointer, int length) { builder.BrkGqffYZqZkqJxTZ(1, length, 1); builder.FocpL7XMw<byte>(pointer, length); return builder.EJLEpCA3rU8Ov8x(); } public static void WriteTagLength(Builder builder, int count) { builder.BrkGqffYZqZkqJxTZ(1, count, 1); } public void FillEntryDraft(EntryDraft draft) { draft.SetIdentifier(GetEntryId()); draft.SetBlobData(new List<byte>()); for (int i = 0; i < GetTagCount(); i++) { draft.GetBlobData().Add(ReadTagByte(i)); } draft.SetTagData(new List<byte>()); for (int j = 0; j < GetBlobCount(); j++) { draft.GetTagData().Add(ReadBlobByte(j)); } } public static void WriteLength(Builder builder, int count) { builder.BrkGqffYZqZkqJxTZ(1, count, 1); }
}
/// <summary>
/// Editable copy of an EntryRecord. Blob data maps to slot 6 and tag data to slot 8, as described
/// on EntryRecord.
/// </summary>
public class EntryDraft {
  /// <summary>
  /// Both lists start null. A null list is written with no vector, while FillEntryDraft always
  /// supplies a list, even an empty one.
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
/// Layout check for the EntryRecord slot layout.
/// </summary>
public static class ShortRecordValidator
{
  /// <summary>
  /// Checks a four-byte field in slot 4 and byte vectors in slots 6 and 8. These match the slots
  /// EntryRecord reads and writes.
  /// </summary>
  public static bool IsValidShortRecord(BitReader reader, uint position) { return reader.d0yDePUsw9IhmXJwdDfTap(position) && reader._sp0feqZvt3iOfMx7(position, 4, 4ul, 4ul, false) && reader.acb(position, 6, 1ul, false) && reader.acb(position, 8, 1ul, false) && reader.abu(position); }
}

/// <summary>
/// View over a record with one four-byte handle field in slot 4, written as field index 0.
/// </summary>
public struct HandleRecord : IFlatObject
{
  /// <summary>
  /// TrySetHandleId returns false when the record was written without the field, because in-place
  /// setting cannot add the field. WriteHandle opens a record with one field, so BeginHandleHeader
  /// is only for callers that add the field themselves.
  /// </summary>
  private FieldAccessor accessor; public static Offset<HandleRecord> WriteHandleDraft(Builder builder, HandleDraft draft) { if (draft == null) { return default(Offset<HandleRecord>); } return WriteHandle(builder, draft.GetHandleValue()); } public HandleRecord RebindHandle(int position, ByteBuffer buffer) { Initialize(position, buffer); return this; } public static Offset<HandleRecord> CompleteHandleWrite(Builder builder) { return new Offset<HandleRecord>(builder.zt4y_b5FOJNZ4O()); } public static HandleRecord HandleFromCursor(ByteBuffer buffer) { return ReadHandle(buffer, default(HandleRecord)); } public static void InitializeNativeHost() { IRuntimeHelper.abm(); } public bool TrySetHandleId(uint value) { int offset = accessor.acz(4); if (offset != 0) { accessor.xWGZ3UIaYs05().aad(offset + accessor.CdE9fzoPgjcDceqx(), value); return true; } else { return false; } } public void Initialize(int position, ByteBuffer buffer) { accessor = new FieldAccessor(position, buffer); } public static void BeginHandleHeader(Builder builder) { builder.W1tIdgglDli_seuC(1); } public static Offset<HandleRecord> WriteHandle(Builder builder, uint handleId) { builder.W1tIdgglDli_seuC(1); WriteHandleId(builder, handleId); return CompleteHandleWrite(builder); } public static HandleRecord ReadHandle(ByteBuffer buffer, HandleRecord record) { return record.RebindHandle(buffer.YzJ6KygiwWeq(buffer.zz()) + buffer.zz(), buffer); } public static void WriteHandleId(Builder builder, uint handleId) { builder.hV4uv8HnF4ASf(0, handleId, 0u); } public void FillHandleDraft(HandleDraft draft) { draft.SetHandleValue(GetHandleId()); } [System.Runtime.CompilerServices.SpecialName]
  public uint GetHandleId() { int offset = accessor.acz(4); return offset != 0 ? accessor.xWGZ3UIaYs05().aaj(offset + accessor.CdE9fzoPgjcDceqx()) : 0u; } public HandleDraft ToHandleDraft() { HandleDraft draft = new HandleDraft(); FillHandleDraft(draft); return draft; } [System.Runtime.CompilerServices.SpecialName]
  public ByteBuffer GetCursor() { return accessor.xWGZ3UIaYs05(); }
}
/// <summary>
/// Editable copy of a HandleRecord. A new draft holds 0.
/// </summary>
public class HandleDraft {
  private uint handleValue; [System.Runtime.CompilerServices.SpecialName]
  public uint GetHandleValue() { return handleValue; } [System.Runtime.CompilerServices.SpecialName]
  public void SetHandleValue(uint value) { handleValue = value; } public HandleDraft() { SetHandleValue(0u); }
}
/// <summary>
/// Layout check for the HandleRecord slot layout.
/// </summary>
public static class HandleValidator
{
  /// <summary>
  /// Checks only the four-byte field in slot 4, the single field HandleRecord reads.
  /// </summary>
  public static bool IsValidHandle(BitReader reader, uint position) { return reader.d0yDePUsw9IhmXJwdDfTap(position) && reader._sp0feqZvt3iOfMx7(position, 4, 4ul, 4ul, false) && reader.abu(position); }
}

}
