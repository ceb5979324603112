using System.Collections.Generic;
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
	/// <summary>
	/// Item record: identifier, revision, data bytes and checksum in slots 4, 6, 8 and 10, written
	/// as field indexes 0 to 3. An absent field reads as 0 or an empty vector.
	/// </summary>
	public struct ItemTable : ITable
	{
		private Table accessor;

		void ITable.Reset(int position, ByteBuffer buffer) { Init(position, buffer); }

		public void Init(int position, ByteBuffer buffer)
		{
			accessor = new Table(position, buffer);
		}

		public uint Identifier()
		{
			return ReadUInt(4);
		}

		public uint Revision()
		{
			return ReadUInt(6);
		}

		public uint Checksum()
		{
			return ReadUInt(10);
		}

		public byte[] Data()
		{
			return accessor.__offset(8) == 0 ? new byte[0] : accessor.__vector_as_array<byte>(8);
		}

		private uint ReadUInt(int slot)
		{
			int fieldOffset = accessor.__offset(slot);
			return fieldOffset == 0 ? 0u : accessor.bb.GetUint(fieldOffset + accessor.bb_pos);
		}

		/// <summary>
		/// A null holder writes nothing; a null byte list leaves the data vector out. The vector is
		/// written before the table is started.
		/// </summary>
		public static Offset<ItemTable> Pack(FlatBufferBuilder builder, ItemHolder holder)
		{
			if (holder == null)
			{
				return default(Offset<ItemTable>);
			}
			VectorOffset data = default(VectorOffset);
			if (holder.GetData() != null)
			{
				builder.StartVector(1, holder.GetData().Count, 1);
				builder.Add<byte>(holder.GetData().ToArray());
				data = builder.EndVector();
			}
			builder.StartTable(4);
			builder.AddUint(3, holder.GetChecksum(), 0u);
			builder.AddOffset(2, data.Value, 0);
			builder.AddUint(1, holder.GetRevision(), 0u);
			builder.AddUint(0, holder.GetIdentifier(), 0u);
			return new Offset<ItemTable>(builder.EndTable());
		}
	}

	public class ItemHolder
	{
		private uint identifier;
		private uint revision;
		private List<byte> data;
		private uint checksum;

		public uint GetIdentifier() { return identifier; }
		public void SetIdentifier(uint value) { identifier = value; }
		public uint GetRevision() { return revision; }
		public void SetRevision(uint value) { revision = value; }
		public List<byte> GetData() { return data; }
		public void SetData(List<byte> value) { data = value; }
		public uint GetChecksum() { return checksum; }
		public void SetChecksum(uint value) { checksum = value; }
	}

	public static class ItemVerifier
	{
		/// <summary>
		/// The four-byte fields in slots 4, 6 and 10 and the byte vector in slot 8.
		/// </summary>
		public static bool Verify(IVerifier verifier, uint tablePosition)
		{
			return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4ul, 4ul, false) && verifier.VerifyField(tablePosition, 6, 4ul, 4ul, false) && verifier.VerifyVectorOfData(tablePosition, 8, 1ul, false) && verifier.VerifyField(tablePosition, 10, 4ul, 4ul, false) && verifier.VerifyTableEnd(tablePosition);
		}
	}
}
