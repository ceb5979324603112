/*
 * Checks the table start, a 4-byte field aligned to 4 at slot 4, and the table end, in that order.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class UIntWriteChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
