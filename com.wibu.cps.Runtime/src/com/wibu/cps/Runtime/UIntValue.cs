/*
 * A mutable box around one uint that is set to 0 on construction and is changed only through
 * SetValue.
 */
namespace com.wibu.cps.Runtime
{
	public class UIntValue
	{
		private uint value;

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(uint newValue)
		{
			value = newValue;
		}

		public UIntValue()
		{
			SetValue(0u);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public uint GetValue()
		{
			return value;
		}
	}
}
