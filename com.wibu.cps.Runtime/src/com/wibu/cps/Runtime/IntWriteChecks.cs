/*
 * Verifies the table start, a 4-byte field at slot 4 aligned to 4, then the table end.
 */
using System.Runtime.CompilerServices;

namespace com.wibu.cps.Runtime;

public static class IntWriteChecks
{
	public static bool Verify(IVerifier verifier, uint tablePosition)
	{
		return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4uL, 4uL, false) && verifier.VerifyTableEnd(tablePosition);
	}
}
