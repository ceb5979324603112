using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

/// <summary>
/// Checks the stored table with slot 4 at size 4 and alignment 4 before reading.
/// </summary>
public static class IntReadChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
