/*
 * Verifies the table bounds and a 4-byte field aligned to 4 in slot 4. Any failure returns false.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class UIntReadChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
