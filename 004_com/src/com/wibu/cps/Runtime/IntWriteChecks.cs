using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Checks slot 4 at size and alignment 4 and the table bounds.
/// </summary>
public static class IntWriteChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.o0qkqrFUUUxtD9nGCR5cgo(tablePosition) && verifier.ahh(tablePosition, 4, 4uL, 4uL, false) && verifier.yUa5Gob9kH3W4GRt1GFa(tablePosition);
	}
}
