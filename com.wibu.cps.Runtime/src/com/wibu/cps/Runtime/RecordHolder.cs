/*
 * Mutable detached kind and name, starting at oRbS80xnxd96M and null, the values RecordField
 * returns when neither field is stored.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public class RecordHolder
{
	private RecordKind kind;

	private string name;

	[SpecialName]
	public void SetName(string name)
	{
		this.name = name;
	}

	public RecordHolder()
	{
		SetKind(RecordKind.oRbS80xnxd96M);
		SetName(null);
	}

	[SpecialName]
	public RecordKind GetKind()
	{
		return kind;
	}

	[SpecialName]
	public string GetName()
	{
		return name;
	}

	[SpecialName]
	public void SetKind(RecordKind kind)
	{
		this.kind = kind;
	}
}
