/*
 * Validates a serialized union table: the one-byte kind at vtable offset 4, then its member at 6
 * through ValidateByKind; neither is required.
 */
namespace com.wibu.cps.Runtime;

public static class Verifier
{
    public static bool IsValid(IVerifier verifier, uint tablePosition)
    {
        return verifier.VerifyTableStart(tablePosition) && verifier.VerifyField(tablePosition, 4, 1ul, 1ul, false) && verifier.VerifyUnion(tablePosition, 4, 6, new FlagSet(FieldValidatorDispatch.ValidateByKind), false) && verifier.VerifyTableEnd(tablePosition);
    }
}
