using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Checks the stored table with slot 4 at size 4 and alignment 4 before reading.
/// </summary>
public static class IntReadChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.o0qkqrFUUUxtD9nGCR5cgo(tablePosition) && verifier.ahh(tablePosition, 4, 4uL, 4uL, false) && verifier.yUa5Gob9kH3W4GRt1GFa(tablePosition);
	}
}
