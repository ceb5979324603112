/*
 * Mutable detached uint, starting at 0, as UIntField.Value gives for a missing field.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class UIntHolder
{
	private uint value;

	[SpecialName]
	public void SetValue(uint value)
	{
		this.value = value;
	}

	[SpecialName]
	public uint GetValue()
	{
		return value;
	}

	public UIntHolder()
	{
		SetValue(0u);
	}
}
