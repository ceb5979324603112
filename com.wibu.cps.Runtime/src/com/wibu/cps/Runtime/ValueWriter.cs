/*
 * Holds one flatbuffers union entry as a kind tag plus an untyped object, and packs it by
 * dispatching on the kind to the matching table's writer. The getters and setters only store
 * values. Nothing ties the object to the kind until Pack casts it with 'as'.
 */
using Google.FlatBuffers;

namespace com.wibu.cps.Runtime
{
	/// <summary>
	/// An editable union entry: the table kind and that table's object form.
	/// </summary>
	public class ValueWriter
	{
		/// <summary>
		/// Selects which case in Pack handles value.
		/// </summary>
		private UnionKind kind;
		/// <summary>
		/// Expected to be the object type that the case for kind casts to.
		/// </summary>
		private object value;

		[System.Runtime.CompilerServices.SpecialName]
		public UnionKind GetKind()
		{
			return kind;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetKind(UnionKind newKind)
		{
			kind = newKind;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public object GetValue()
		{
			return value;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(object newValue)
		{
			value = newValue;
		}

		/// <summary>
		/// Writes the value as the table of its kind and returns that table's offset; a kind with
		/// no table, or a value of another type, writes nothing and returns 0.
		/// </summary>
		public static int Pack(FlatBufferBuilder builder, ValueWriter writer)
		{
			object value = writer.GetValue();
			// Each case casts the value to one holder type and returns the raw int of the
			// resulting offset. Adding a union member needs a new case here, or Pack falls through
			// to default.
			switch (writer.GetKind())
			{
				case UnionKind.EmptyTable:
					return EmptyTable2.Pack(builder, value as EmptyTableBuilder).Value;
				case UnionKind.RecordField:
					return RecordField.WriteFromHolder(builder, value as RecordHolder).Value;
				case UnionKind.ExtendedRecord:
					return ExtendedRecord.WriteRecord(builder, value as RecordBuffer).Value;
				case UnionKind.FlatTable:
					return FlatTable.PackFrom(builder, value as TableBuilder).Value;
				case UnionKind.BoolField:
					return BoolField.WriteFromHolder(builder, value as BoolHolder).Value;
				case UnionKind.MessageTable:
					return LicenseSegment.Write(builder, value as ByteBufferHolder).Value;
				case UnionKind.FlagField:
					return FlagField.WriteFromHolder(builder, value as FlagHolder).Value;
				case UnionKind.IntTable:
					return IntTable.Pack(builder, value as IntValue).Value;
				case UnionKind.Line:
					return Line.CreateFrom(builder, value as BoolHolder2).Value;
				case UnionKind.BoolTable:
					return BoolTable.Pack(builder, value as BoolValue).Value;
				case UnionKind.BooleanField:
					return BooleanField.Write(builder, value as BooleanHolder).Value;
				case UnionKind.UIntTableRef:
					return UIntTableRef.Pack(builder, value as UIntRef).Value;
				case UnionKind.BoolValue2:
					return BoolValue2.ReadBox(builder, value as BoolBox).Value;
				case UnionKind.Blob:
					return ByteSequence.WriteBuffer(builder, value as ByteSequenceHolder).Value;
				case UnionKind.ColorTable:
					return KeyBlock.Pack(builder, value as KeyBlockObject).Value;
				default:
					// Any kind without a case, including one added to UnionKind later, yields 0.
					return 0;
			}
		}
	}
}
