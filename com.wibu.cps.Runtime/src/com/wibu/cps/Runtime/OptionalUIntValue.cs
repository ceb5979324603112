/*
 * A mutable box around one uint that starts at 0. Nothing in the class marks the value as present
 * or absent.
 */
namespace com.wibu.cps.Runtime
{
	public class OptionalUIntValue
	{
		private uint value;

		[System.Runtime.CompilerServices.SpecialName]
		public uint GetValue()
		{
			return value;
		}

		public OptionalUIntValue()
		{
			SetValue(0u);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(uint newValue)
		{
			value = newValue;
		}
	}
}
