using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Checks the kind at slot 4 (size 4) and the string at slot 6 before reading.
/// </summary>
public static class RecordChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.o0qkqrFUUUxtD9nGCR5cgo(tablePosition) && verifier.ahh(tablePosition, 4, 4uL, 4uL, false) && verifier.B22JY2MyHucEqtk74J(tablePosition, 6, false) && verifier.yUa5Gob9kH3W4GRt1GFa(tablePosition);
	}
}
