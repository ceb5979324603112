using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Checks a stored table before a reader trusts it; every condition must pass, and evaluation stops
/// at the first failure.
/// </summary>
public static class UIntReadChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		// Slot 4 is checked with size and alignment 1, unlike the write-side check, which uses 4.
		return verifier.o0qkqrFUUUxtD9nGCR5cgo(tablePosition) && verifier.ahh(tablePosition, 4, 1uL, 1uL, false) && verifier.yUa5Gob9kH3W4GRt1GFa(tablePosition);
	}
}
