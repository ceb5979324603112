namespace com.wibu.cps.Runtime
{
	/// <summary>
	/// Kind of a TaggedValue, stored as the one-byte kind of a union; None is 0.
	/// </summary>
	public enum ValueKind : byte
	{
		None = 0,
		Item = 1,
		Int = 2,
		ByteBuffer = 3,
		SessionTable = 4,
		LicenseTable = 5,
		UInt = 6,
		Counter = 7,
		UIntUShort = 8,
		EmptyTable = 9,
		Entry = 10,
		UIntValue = 11,
		Integer = 12,
		OptionalUInt = 13,
		UInt64 = 14,
		Record = 15,
		Blob = 16,
	}
}
