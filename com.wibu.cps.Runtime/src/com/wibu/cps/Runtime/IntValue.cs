/*
 * A mutable box around one int that is zero after construction and is changed only through
 * SetValue.
 */
namespace com.wibu.cps.Runtime
{
	public class IntValue
	{
		private int value;

		public IntValue()
		{
			SetValue(0);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(int newValue)
		{
			value = newValue;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public int GetValue()
		{
			return value;
		}
	}
}
