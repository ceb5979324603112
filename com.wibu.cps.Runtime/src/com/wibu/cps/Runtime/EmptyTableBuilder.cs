/*
 * A class with no fields or behavior, so constructing it does nothing.
 */
namespace com.wibu.cps.Runtime
{
	public class EmptyTableBuilder
	{
		public EmptyTableBuilder()
		{
		}
	}
}
