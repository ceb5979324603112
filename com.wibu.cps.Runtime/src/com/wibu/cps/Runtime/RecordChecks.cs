/*
 * Verifies a 4-byte aligned field at slot 4 and a string at slot 6, each step only after the
 * previous one passes.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class RecordChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyString(tablePosition, 6, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
