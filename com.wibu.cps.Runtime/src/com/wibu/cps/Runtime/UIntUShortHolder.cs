/*
 * Mutable detached pair of a uint and a ushort, both starting at 0, matching UIntUShortField's
 * results for missing fields.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class UIntUShortHolder
{
	private uint first;

	private ushort second;

	[SpecialName]
	public void SetFirst(uint value)
	{
		first = value;
	}

	[SpecialName]
	public uint GetFirst()
	{
		return first;
	}

	[SpecialName]
	public void SetSecond(ushort value)
	{
		second = value;
	}

	public UIntUShortHolder()
	{
		SetFirst(0u);
		SetSecond(0);
	}

	[SpecialName]
	public ushort GetSecond()
	{
		return second;
	}
}
