/*
 * Mutable detached bool, starting at false, the same value a missing stored field reads as.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class BoolHolder
{
	private bool value;

	[SpecialName]
	public bool GetValue()
	{
		return value;
	}

	[SpecialName]
	public void SetValue(bool value)
	{
		this.value = value;
	}

	public BoolHolder()
	{
		SetValue(false);
	}
}
