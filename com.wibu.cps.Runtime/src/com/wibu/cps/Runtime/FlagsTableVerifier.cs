/*
 * Validates a table by checking its start, field 4, the data vectors in fields 6 and 8, and then
 * its end. Because the checks are joined by &&, it stops at the first one that fails.
 */
namespace com.wibu.cps.Runtime
{
	public static class FlagsTableVerifier
	{
		public static bool Verify(IVerifier verifier, uint tablePosition)
		{
			return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 4ul, 4ul, false) && verifier.VerifyVectorOfData(tablePosition, 6, 1ul, false) && verifier.VerifyVectorOfData(tablePosition, 8, 1ul, false) && verifier.VerifyTableEnd(tablePosition);
		}
	}
}
