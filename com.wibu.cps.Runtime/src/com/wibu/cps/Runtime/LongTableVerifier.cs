/*
 * Runs the same checks as the float and uint verifiers: the table start, field 4 with arguments 4
 * and 4, then the end.
 */
namespace com.wibu.cps.Runtime
{
	public static class LongTableVerifier
	{
		public static bool Verify(IVerifier verifier, uint tablePosition)
		{
			return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4ul, 4ul, false) && verifier.VerifyTableEnd(tablePosition);
		}
	}
}
