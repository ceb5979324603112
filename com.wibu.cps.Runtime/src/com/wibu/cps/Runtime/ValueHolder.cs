/*
 * Mutable union container; Inner stays null until a value is packed.
 */
namespace com.wibu.cps.Runtime;

public class ValueHolder
{
    private ValueWriter inner;

    public ValueWriter Inner
    {
        get { return inner; }
        set { inner = value; }
    }

    public ValueHolder()
    {
        Inner = null;
    }
}
