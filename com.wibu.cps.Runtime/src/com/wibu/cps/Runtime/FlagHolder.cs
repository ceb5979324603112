/*
 * Mutable detached bool, starting at false to match FlagField's result for a missing field.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class FlagHolder
{
	private bool value;

	[SpecialName]
	public void SetValue(bool value)
	{
		this.value = value;
	}

	[SpecialName]
	public bool GetValue()
	{
		return value;
	}

	public FlagHolder()
	{
		SetValue(false);
	}
}
