/*
 * Verifies a table whose first field has size 1 and alignment 1, stopping at the first failed
 * check.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class ByteReadChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 1uL, 1uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
