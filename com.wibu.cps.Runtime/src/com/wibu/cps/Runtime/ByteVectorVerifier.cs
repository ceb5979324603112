/*
 * Accepts a table when both its start check and its end check pass, without checking any field in
 * between.
 */
namespace com.wibu.cps.Runtime
{
	public static class ByteVectorVerifier
	{
		public static bool Verify(IVerifier verifier, uint tablePosition)
		{
			return verifier.VerifyTableStart(tablePosition) && verifier.VerifyTableEnd(tablePosition);
		}
	}
}
