/*
 * Mutable detached int, defaulting to 0 like IntField.GetValue on a missing field.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class IntHolder
{
	private int value;

	public IntHolder()
	{
		SetValue(0);
	}

	[SpecialName]
	public int GetValue()
	{
		return value;
	}

	[SpecialName]
	public void SetValue(int value)
	{
		this.value = value;
	}
}
