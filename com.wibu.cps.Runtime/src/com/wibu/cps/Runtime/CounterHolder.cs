/*
 * Mutable detached int, starting at 0 to match what CounterField returns for a missing field.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class CounterHolder
{
	private int value;

	[SpecialName]
	public void SetValue(int value)
	{
		this.value = value;
	}

	public CounterHolder()
	{
		SetValue(0);
	}

	[SpecialName]
	public int GetValue()
	{
		return value;
	}
}
