/*
 * Checks that a FlatBuffers byte buffer holds well-formed tables, strings, vectors and unions
 * inside its bounds before anything is read from it. A caller builds an IVerifier over a
 * ByteBuffer, may tune limits through the With methods, and calls VerifyBuffer with a
 * VerifyTableAction for the root table. That delegate and the ones it reaches call
 * VerifyTableStart, the field checks and VerifyTableEnd on the same instance. Each field check
 * finds the field through the table's vtable and follows 32-bit forward offsets only after bounds
 * and alignment checks. Depth and TableCount are shared across this recursion and capped by the
 * options.
 */
using System;
using System.Runtime.CompilerServices;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Byte-backed, so each code fits in one byte; Success is zero and the remaining members count
    /// up from one.
    /// </summary>
    public enum StatusCode : byte
    {
        Success = 0,
        Failed,
        Denied,
        Expired,
        NotFound,
        Invalid,
        Timeout,
        Busy,
        Unsupported,
        Corrupt,
        Overflow,
        Underflow,
        Duplicate,
        Locked,
        Aborted,
        Pending,
        Unknown,
    }
    public interface INativeLibrary
    {
        nint GetExport(nint p0, string p1);
        nint LoadLibrary(string p0);
        nint GetFunction(string p0, int p1);
        void FreeLibrary(nint p0);
    }
    public enum UnionKind : byte
    {
        None = 0,
        Bool = 1,
        Byte = 2,
        UByte = 3,
        Short = 4,
        UShort = 5,
        Int = 6,
        UInt = 7,
        Long = 8,
        ULong = 9,
        Float = 10,
        Double = 11,
        String = 12,
        Vector = 13,
        Table = 14,
        Struct = 15,
        EmptyTable = 16,
        RecordField = 17,
        ExtendedRecord = 18,
        FlatTable = 19,
        BoolField = 20,
        MessageTable = 21,
        FlagField = 22,
        IntTable = 23,
        Line = 24,
        BoolTable = 25,
        BooleanField = 26,
        UIntTableRef = 27,
        BoolValue2 = 28,
        Blob = 29,
        ColorTable = 30,
    }
    /// <summary>
    /// Called by VerifyUnionField and VerifyUnionVector with the union's type byte and the resolved
    /// position of its value; returning false fails the whole verification.
    /// </summary>
    public delegate bool FlagSet(IVerifier verifier, byte unionType, uint position);
    /// <summary>
    /// Called with the absolute position of a table, or of a string when
    /// VerifyTableVectorFieldOrDefault uses it; false fails the verification.
    /// </summary>
    public delegate bool VerifyTableAction(IVerifier verifier, uint position);
    /// <summary>
    /// Result of GetVectorLocation: IsValid tells whether the count and payload fit in the buffer,
    /// and Offset is the position just past the payload, where CheckString looks for the
    /// terminating zero.
    /// </summary>
    public struct VectorLocation
    {
        public bool IsValid;
        public uint Offset;
    }
    public enum RecordKind : int
    {
        Disabled = 0,
        Enabled = 1,
        oRbS80xnxd96M = Disabled,
    }
}
namespace com.wibu.cps.Runtime
{
    /// <summary>
    /// Depth and TableCount live on the instance and VerifyBuffer resets them, so one instance
    /// serves one verification at a time.
    /// </summary>
    public class IVerifier
    {
        private ByteBuffer _buffer;
        /// <summary>
        /// The buffer constructor replaces a null argument with a fresh VerifierOptions; the
        /// parameterless constructor leaves this null until Options is set.
        /// </summary>
        private VerifierOptions _options;
        /// <summary>
        /// Current table nesting: EnterTable raises it and ExitTable lowers it, and CheckComplexity
        /// compares it with the maximum depth.
        /// </summary>
        private int _depth;
        /// <summary>
        /// Tables entered so far; it is never decremented, and only VerifyBuffer resets it.
        /// </summary>
        private int _tableCount;
        public const int SizeOfByte = 1;
        public const int SizeOfOffset = 4;
        public const int SizeOfInt = 4;
        public const int SizeOfUInt = 4;
        public const int SizeOfShort = 2;
        /// <summary>
        /// Vectors and strings start with a 4-byte element count, which GetVectorLocation adds to
        /// the payload size.
        /// </summary>
        public const int SizeOfLength = 4;
        /// <summary>
        /// int.MaxValue; CheckIndirectOffset rejects stored offsets at or above it, and
        /// GetVectorLocation bounds the element count by it.
        /// </summary>
        public const int MaxBufferSize = 2147483647;
        /// <summary>
        /// Width of the optional size prefix that VerifyBuffer checks and skips.
        /// </summary>
        public const int SizeOfPrefix = 4;
        /// <summary>
        /// Resolves a table-valued field. An absent field passes unless it is required; otherwise
        /// the stored offset is bounds-checked and the target position goes to verifyAction, which
        /// does the table's own checks.
        /// </summary>
        public bool VisitField(uint tablePos, short vOffset, VerifyTableAction verifyAction, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            // A zero position means the vtable holds no entry for this field, so the field is
            // absent.
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint tableStart = GetIndirectOffset(fieldPos);
            return InvokeVerifier(tableStart, verifyAction);
        }
        /// <summary>
        /// Undoes only the depth increase of EnterTable; TableCount stays, so the table limit
        /// counts every table visited in the buffer.
        /// </summary>
        public bool ExitTable(uint tablePos)
        {
            Depth = Depth - 1;
            return true;
        }
        /// <summary>
        /// Signed 32-bit read; EnterTable subtracts it from the table position, so a positive value
        /// places the vtable before the table and a negative one after it.
        /// </summary>
        private int ReadSOffset(ByteBuffer buffer, int position)
        {
            return buffer.GetInt(position);
        }
        /// <summary>
        /// Checks inline scalars. With alignment checking on, an int field at 102 with alignment 4
        /// fails because 102 &amp; 3 is 2; otherwise elementSize bytes must fit from fieldPos
        /// onward.
        /// </summary>
        public bool VerifyScalarField(uint tablePos, short vOffset, ulong elementSize, ulong alignment, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos != 0)
            {
                return CheckAlignment(fieldPos, alignment) && CheckElement(fieldPos, elementSize);
            }
            else
            {
                return !required;
            }
        }
        private bool CheckUInt(uint position)
        {
            return CheckAlignedElement(position, SizeOfUInt);
        }
        public VerifierOptions Options
        {
            get { return _options; }
            set { _options = value; }
        }
        /// <summary>
        /// Passes while Depth is at most the maximum depth and TableCount is at most the maximum
        /// tables; with a maximum depth of 2, a third nested EnterTable raises Depth to 3 and
        /// fails.
        /// </summary>
        private bool CheckComplexity()
        {
            return Depth <= Options.GetMaxDepth() && !(TableCount > Options.GetMaxTables());
        }
        /// <summary>
        /// Convert.ToInt32 throws OverflowException for positions above int.MaxValue instead of
        /// wrapping to a negative index.
        /// </summary>
        private uint ReadUOffset(ByteBuffer buffer, uint position)
        {
            return buffer.GetUint(Convert.ToInt32(position));
        }
        /// <summary>
        /// Follows the field's offset to a string and lets CheckString verify its count, its bytes
        /// and, when enabled, the trailing zero.
        /// </summary>
        public bool VerifyString(uint tablePos, short vOffset, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint stringPos = GetIndirectOffset(fieldPos);
            return CheckString(stringPos);
        }
        /// <summary>
        /// The elementSize &lt; Length test runs first, so the unsigned subtraction Length minus
        /// elementSize that follows it cannot wrap around.
        /// </summary>
        private bool CheckElement(uint position, ulong elementSize)
        {
            // Needs elementSize bytes from position onward, e.g. with Length at 100, a
            // 4-byte element passes at 96 and fails at 97.
            return elementSize < Convert.ToUInt64(_buffer.Length) && !(position > Convert.ToUInt32(_buffer.Length) - elementSize);
        }
        /// <summary>
        /// Compares the four identifier characters, each cast to sbyte, with the four bytes that
        /// follow the 4-byte root offset at startPos.
        /// </summary>
        private bool BufferHasIdentifier(ByteBuffer buffer, uint startPos, string identifier)
        {
            // An identifier that is not four characters long is a caller error and throws rather
            // than returning false.
            if (identifier.Length != 4)
            {
                throw new System.ArgumentException("FlatBuffers: file identifier must be length" + Convert.ToString(4));
            }
            for (int i = 0; i < 4; i++)
            {
                if ((sbyte)identifier[i] != _buffer.GetSbyte(Convert.ToInt32(4 + i + startPos)))
                {
                    return false;
                }
            }
            return true;
        }
        private bool CheckAlignedElement(uint position, ulong size)
        {
            return CheckAlignment(position, size) && CheckElement(position, size);
        }
        public bool VerifyTableAt(uint position)
        {
            return CheckString(position);
        }
        private bool CheckVector(uint position, ulong elementSize)
        {
            return GetVectorLocation(position, elementSize).IsValid;
        }
        /// <summary>
        /// Reads the element count at position and sizes the vector as 4 + elementSize × count. For
        /// example, 3 four-byte offsets at 40 span 16 bytes, so Offset is 56 and IsValid needs
        /// bytes 40 to 55 in the buffer.
        /// </summary>
        private VectorLocation GetVectorLocation(uint position, ulong elementSize)
        {
            VectorLocation result =
                      new VectorLocation();
            result.IsValid = false;
            result.Offset = 0;
            VectorLocation location = result;
            uint vectorPos = position;
            // The count must be 4-byte aligned and readable before its value is trusted.
            if (!CheckAlignedElement(vectorPos, SizeOfUInt))
            {
                return location;
            }
            uint count = ReadUOffset(_buffer, vectorPos);
            // Keeping count below MaxBufferSize / elementSize keeps elementSize × count under
            // int.MaxValue, so the uint byteSize cannot overflow; an elementSize of zero throws
            // DivideByZeroException here.
            var maxCount = MaxBufferSize / elementSize;
            if (count >= maxCount)
            {
                return location;
            }
            uint byteSize = SizeOfLength + Convert.ToUInt32(elementSize) * count;
            uint endPos = vectorPos + byteSize;
            location.IsValid = CheckElement(vectorPos, byteSize);
            // Offset is set even when the vector is invalid; CheckString reads it only after
            // IsValid holds, through the short-circuit &&.
            location.Offset = endPos;
            return location;
        }
        /// <summary>
        /// A string is a byte vector. With the string-end option on, the byte right after its last
        /// character must exist and be zero; for example, a length of 3 at 20 gives Offset 27, so
        /// byte 27 must be 0.
        /// </summary>
        private bool CheckString(uint position)
        {
            VectorLocation location = GetVectorLocation(position, SizeOfByte);
            if (Options.GetStringEndCheck())
            {
                location.IsValid = location.IsValid && CheckAlignedElement(location.Offset,
                  SizeOfByte);
                location.IsValid = location.IsValid && _buffer.GetSbyte(Convert.ToInt32(location.Offset)) == 0;
            }
            return location.IsValid;
        }
        /// <summary>
        /// A passed-in options object is kept as is, so the With methods change the caller's object
        /// in place; with null, they change a private default.
        /// </summary>
        public IVerifier(ByteBuffer buffer, VerifierOptions options)
        {
            _buffer = buffer;
            _options = options == null ? new VerifierOptions() : options;
            _depth = 0;
            _tableCount = 0;
        }
        /// <summary>
        /// Returns this for chaining, like the other With methods.
        /// </summary>
        public IVerifier WithMaxDepth(int maxDepth)
        {
            _options.SetMaxDepth(maxDepth);
            return this;
        }
        /// <summary>
        /// Entry point for a whole buffer. It resets the counters, checks any size prefix, then
        /// verifies the root table from the buffer's current Position. For example, with Position 0
        /// and Length 64, the prefix must read 60 and verification starts at 4.
        /// </summary>
        public bool VerifyBuffer(string identifier, bool sizePrefixed, VerifyTableAction verifyAction)
        {
            // Resetting here lets one instance verify several buffers in turn.
            Depth = 0;
            TableCount = 0;
            uint start = (uint)_buffer.Position;
            if (sizePrefixed)
            {
                // The prefix is read at the old start, and it must equal Length minus
                // the start after the prefix.
                start = (uint)(_buffer.Position + SizeOfPrefix);
                if (!CheckAlignedElement((uint)_buffer.Position, SizeOfUInt))
                {
                    return false;
                }
                if ((int)ReadUOffset(_buffer, (uint)_buffer.Position) != _buffer.Length - (int)start)
                {
                    return false;
                }
            }
            return VerifyBufferAt(identifier, start, verifyAction);
        }
        public int Depth
        {
            get { return _depth; }
            set { _depth = value; }
        }
        /// <summary>
        /// Counts the table before any check, so a failing table still adds to Depth and
        /// TableCount. It then needs an aligned table start, the complexity limits, and a vtable
        /// whose first 16-bit entry, its byte size, is even and fits in the buffer from the vtable
        /// start.
        /// </summary>
        public bool EnterTable(uint tablePos)
        {
            _depth++;
            _tableCount++;
            if (!CheckAlignedElement(tablePos, SizeOfUInt))
            {
                return false;
            }
            // The vtable lies at the table position minus the signed value stored there; for
            // example, a table at 100 holding 12 has its vtable at 88.
            uint vtablePos = (uint)((long)(ulong)tablePos - ReadSOffset(_buffer, Convert.ToInt32(tablePos)));
            return CheckComplexity() && CheckAlignedElement(vtablePos, SizeOfShort) &&
          CheckAlignment(Convert.ToUInt32(ReadVOffset(_buffer, Convert.ToInt32(vtablePos))), SizeOfShort) && CheckElement(vtablePos, Convert.ToUInt64(ReadVOffset(_buffer, Convert.ToInt32(vtablePos))));
        }
        /// <summary>
        /// With alignment checking off, CheckAlignment passes for every position, so only the
        /// bounds checks remain.
        /// </summary>
        public IVerifier WithVerifyAlignment(bool verifyAlignment)
        {
            _options.SetAlignmentCheck(verifyAlignment);
            return this;
        }
        /// <summary>
        /// Treats the field as a byte vector that holds a complete FlatBuffer. Its bytes become a
        /// new ByteBuffer, verified from position 0 by a separate IVerifier that shares these
        /// options but starts with its own zero counters. With a null verifyAction, only the
        /// vector's bounds are checked.
        /// </summary>
        public bool VerifyNestedBuffer(uint tablePos, short vOffset, VerifyTableAction verifyAction, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint vectorPos = GetIndirectOffset(fieldPos);
            if (!CheckVector(vectorPos, SizeOfByte))
            {
                return false;
            }
            if (verifyAction != null)
            {
                uint size = ReadUOffset(_buffer, vectorPos);
                uint start = vectorPos + SizeOfLength;
                IVerifier nested = new IVerifier(new ByteBuffer(_buffer.ToArray(Convert.ToInt32(start), Convert.ToInt32(size))), Options);
                // The empty identifier skips the identifier check, and start 0 is where the nested
                // buffer's root offset sits.
                if (!nested.VerifyBufferAt("", 0, verifyAction))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Checks a vector of 4-byte offsets, then follows each item's offset and runs verifyAction
        /// on the target. Item i's offset lies at vectorPos + 4 + 4i, so item 2 of a vector at 40
        /// is read at 52.
        /// </summary>
        private bool CheckTableVector(uint vectorPos, VerifyTableAction verifyAction)
        {
            if (!CheckVector(vectorPos, SizeOfOffset))
            {
                return false;
            }
            uint count = ReadUOffset(_buffer, vectorPos);
            uint start = vectorPos + SizeOfLength;
            uint itemPos = 0;
            for (uint i = 0; i < count; i++)
            {
                itemPos = start + i * SizeOfOffset;
                if (!CheckIndirectOffset(itemPos))
                {
                    return false;
                }
                uint itemTablePos = GetIndirectOffset(itemPos);
                if (!verifyAction(this, itemTablePos))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Field form of CheckTableVector: an absent field passes unless it is required.
        /// </summary>
        public bool VerifyTableVectorField(uint tablePos, short vOffset, VerifyTableAction verifyAction, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint vectorPos = GetIndirectOffset(fieldPos);
            return CheckTableVector(vectorPos, verifyAction);
        }
        /// <summary>
        /// With a non-empty identifier, the buffer must be at least 8 bytes long, room for the root
        /// offset plus the identifier, and the identifier must match. The root offset at start must
        /// then point inside the buffer, and the table it reaches goes to verifyAction.
        /// </summary>
        private bool VerifyBufferAt(string identifier, uint start, VerifyTableAction verifyAction)
        {
            if (identifier != null && identifier.Length != 0)
            {
                if (_buffer.Length < 8 || !BufferHasIdentifier(_buffer, start, identifier))
                {
                    return false;
                }
            }
            if (!CheckIndirectOffset(start))
            {
                return false;
            }
            uint tablePos = GetIndirectOffset(start);
            return InvokeVerifier(tablePos, verifyAction);
        }
        /// <summary>
        /// Offsets are unsigned and point forward only. Zero is rejected, as is any value at or
        /// above int.MaxValue, and the target byte must lie in the buffer; for example, 8 stored at
        /// 16 needs Length above 24.
        /// </summary>
        private bool CheckIndirectOffset(uint position)
        {
            if (!CheckAlignedElement(position, SizeOfUInt))
            {
                return false;
            }
            uint offset = ReadUOffset(_buffer, position);
            if (offset == 0 || offset >= MaxBufferSize)
            {
                return false;
            }
            return CheckElement(position + offset, SizeOfByte);
        }
        /// <summary>
        /// Does no checking of its own; each caller in this class runs CheckIndirectOffset on the
        /// same position first.
        /// </summary>
        private uint GetIndirectOffset(uint position)
        {
            return position + ReadUOffset(_buffer, position);
        }
        private bool InvokeVerifier(uint tablePos, VerifyTableAction verifyAction)
        {
            return verifyAction(this, tablePos);
        }
        /// <summary>
        /// Replacing Buffer does not reset Depth or TableCount; only VerifyBuffer does.
        /// </summary>
        public ByteBuffer Buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }
        public IVerifier WithMaxTables(int maxTables)
        {
            _options.SetMaxTables(maxTables);
            return this;
        }
        public int TableCount
        {
            get { return _tableCount; }
            set { _tableCount = value; }
        }
        /// <summary>
        /// position &amp; (alignment - 1) is the remainder for a power-of-two alignment, so 6 &amp;
        /// 3 = 2 fails 4-byte alignment, and an alignment of 1 always passes. With the option off,
        /// every position passes.
        /// </summary>
        private bool CheckAlignment(uint position, ulong alignment)
        {
            return (position & alignment - 1) == 0 ||
                   !Options.GetAlignmentCheck();
        }
        /// <summary>
        /// Leaves the buffer and options null, so Buffer and Options must both be set before any
        /// check runs, since the checks read them.
        /// </summary>
        public IVerifier()
        {
            _buffer = null;
            _options = null;
            _depth = 0;
            _tableCount = 0;
        }
        /// <summary>
        /// Checks a vector of inline elements, elementSize bytes each, without looking inside the
        /// elements.
        /// </summary>
        public bool VerifyVectorField(uint tablePos, short vOffset, ulong elementSize, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint vectorPos = GetIndirectOffset(fieldPos);
            return CheckVector(vectorPos, elementSize);
        }
        public IVerifier WithIgnoreDefaults(bool ignoreDefaults)
        {
            _options.SetIgnoreDefaults(ignoreDefaults);
            return this;
        }
        /// <summary>
        /// Union vectors come in pairs: a byte vector of type tags and a vector of value offsets,
        /// whose counts must match. Item i pairs tag byte i with the target of offset i and goes to
        /// verifyUnion. Once the type field exists, a missing value field fails even when not
        /// required.
        /// </summary>
        public bool VerifyUnionVector(uint tablePos, short typeVOffset, short valueVOffset, FlagSet verifyUnion, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, typeVOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint typeVectorPos = GetIndirectOffset(fieldPos);
            fieldPos = GetFieldPosition(tablePos, valueVOffset);
            if (fieldPos == 0 || !CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint valueVectorPos = GetIndirectOffset(fieldPos);
            if (!CheckVector(typeVectorPos, SizeOfByte) || !CheckVector(valueVectorPos, SizeOfOffset))
            {
                return false;
            }
            uint typeCount = ReadUOffset(_buffer, typeVectorPos);
            uint valueCount =
                      ReadUOffset(_buffer, valueVectorPos);
            if (typeCount != valueCount)
            {
                return false;
            }
            uint typeStart = typeVectorPos + SizeOfLength;
            uint valueStart = valueVectorPos + SizeOfLength;
            for (uint i = 0; i < typeCount; i++)
            {
                byte unionType = _buffer.Get(Convert.ToInt32(
                          typeStart + i * SizeOfByte));
                uint itemPos = valueStart + i * SizeOfOffset;
                if (!CheckIndirectOffset(itemPos))
                {
                    return false;
                }
                uint unionPos = GetIndirectOffset(itemPos);
                if (!verifyUnion(this, unionType, unionPos))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Turns a vtable slot into an absolute position; for example, slot value 8 for a table at
        /// 100 gives 108. A zero slot yields 0, which every field check reads as an absent field.
        /// </summary>
        private uint GetFieldPosition(uint tablePos, short vOffset)
        {
            uint fieldPos = 0;
            short offset = GetVTableFieldOffset(Convert.ToInt32(tablePos), vOffset);
            if (offset != 0)
            {
                fieldPos = Convert.ToUInt32(tablePos + offset);
            }
            else
            {
                fieldPos = 0;
            }
            return fieldPos;
        }
        /// <summary>
        /// Has the VerifyTableAction shape, so CheckTableVector can check a vector of strings; it
        /// runs CheckString on the verifier passed in.
        /// </summary>
        private bool CheckStringItem(IVerifier verifier, uint position)
        {
            return verifier.CheckString(position);
        }
        /// <summary>
        /// Slots at or past the vtable's size, its first 16-bit entry, read as 0. An exception
        /// during the reads is written to the console and also yields 0, so field checks then treat
        /// the field as absent.
        /// </summary>
        private short GetVTableFieldOffset(int tablePos, short vOffset)
        {
            short fieldOffset = 0;
            try
            {
                int vtablePos = tablePos - ReadSOffset(_buffer, tablePos);
                if (vOffset < ReadVOffset(_buffer, vtablePos))
                {
                    fieldOffset = ReadVOffset(_buffer, vtablePos + vOffset);
                }
                else
                {
                    fieldOffset = 0;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception: {0}", ex);
                return fieldOffset;
            }
            return fieldOffset;
        }
        /// <summary>
        /// Reads the one-byte type tag inline, then follows the value's offset. When the value
        /// field is absent, the delegate is still called, with the buffer's Length as the position,
        /// and its result decides.
        /// </summary>
        public bool VerifyUnionField(uint tablePos, short typeVOffset, short valueVOffset, FlagSet verifyUnion, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, typeVOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckAlignment(fieldPos, SizeOfByte) || !CheckElement(fieldPos, SizeOfByte))
            {
                return false;
            }
            byte unionType = _buffer.Get(Convert.ToInt32(fieldPos));
            fieldPos = GetFieldPosition(tablePos, valueVOffset);
            if (fieldPos == 0)
            {
                return verifyUnion(this, unionType, Convert.ToUInt32(_buffer.Length));
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint unionPos = GetIndirectOffset(fieldPos);
            return verifyUnion(this, unionType, unionPos);
        }
        /// <summary>
        /// Public alignment-plus-bounds check; 8 bytes at 24 with alignment 8 pass when Length is
        /// at least 32.
        /// </summary>
        public bool VerifyAlignedSpan(uint position, ulong size, ulong alignment)
        {
            return CheckAlignment(position, alignment) && CheckElement(position, size);
        }
        /// <summary>
        /// Vtable entries are signed 16-bit values.
        /// </summary>
        private short ReadVOffset(ByteBuffer buffer, int position)
        {
            return buffer.GetShort(position);
        }
        /// <summary>
        /// Checks a vector of strings: each item's offset is followed and the target goes through
        /// CheckStringItem.
        /// </summary>
        public bool VerifyTableVectorFieldOrDefault(uint tablePos, short vOffset, bool required)
        {
            uint fieldPos = GetFieldPosition(tablePos, vOffset);
            if (fieldPos == 0)
            {
                return !required;
            }
            if (!CheckIndirectOffset(fieldPos))
            {
                return false;
            }
            uint vectorPos = GetIndirectOffset(fieldPos);
            return CheckTableVector(vectorPos,
          CheckStringItem);
        }
        // The names the table verifiers call these checks by.
        public bool VerifyTableStart(uint tablePos) { return EnterTable(tablePos); }
        public bool VerifyTableEnd(uint tablePos) { return ExitTable(tablePos); }
        public bool VerifyField(uint tablePos, short vOffset, ulong elementSize, ulong alignment, bool required) { return VerifyScalarField(tablePos, vOffset, elementSize, alignment, required); }
        public bool VerifyTable(uint tablePos, short vOffset, VerifyTableAction verifyAction, bool required) { return VisitField(tablePos, vOffset, verifyAction, required); }
        public bool VerifyVectorOfData(uint tablePos, short vOffset, ulong elementSize, bool required) { return VerifyVectorField(tablePos, vOffset, elementSize, required); }
        public bool VerifyUnion(uint tablePos, short typeVOffset, short valueVOffset, FlagSet verifyUnion, bool required) { return VerifyUnionField(tablePos, typeVOffset, valueVOffset, verifyUnion, required); }
    }
}
