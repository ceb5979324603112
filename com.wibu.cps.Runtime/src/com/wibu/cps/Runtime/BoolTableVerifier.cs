/*
 * Validates a table by checking its start, then field 4 with arguments 1 and 1, then its end,
 * stopping at the first failed check.
 */
namespace com.wibu.cps.Runtime
{
	public static class BoolTableVerifier
	{
		public static bool Verify(IVerifier verifier, uint tablePosition)
		{
			return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 1ul, 1ul, false) && verifier.VerifyTableEnd(tablePosition);
		}
	}
}
