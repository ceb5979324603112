/*
 * Verifies a 4-byte field at slot 4 and a 2-byte one at slot 6, each aligned to its size, stopping
 * at the first failure.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class WordChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyField(tablePosition, 6, 2uL, 2uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
