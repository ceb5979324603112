/*
 * Mutable value type pairing a validity flag with a numeric identifier.
 */
namespace com.wibu.cps.Runtime;

public struct RuntimeConfig
{
    public bool IsValid;

    public uint Identifier;
}
