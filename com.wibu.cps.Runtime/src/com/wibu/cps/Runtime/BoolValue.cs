/*
 * A mutable box around one bool that starts as false and is read and written only through GetValue
 * and SetValue.
 */
namespace com.wibu.cps.Runtime
{
	public class BoolValue
	{
		private bool value;

		[System.Runtime.CompilerServices.SpecialName]
		public void SetValue(bool newValue)
		{
			value = newValue;
		}

		public BoolValue()
		{
			SetValue(false);
		}

		[System.Runtime.CompilerServices.SpecialName]
		public bool GetValue()
		{
			return value;
		}
	}
}
