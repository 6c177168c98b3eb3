/*
 * Generic event argument that carries one value, set once at construction.
 */
namespace ValnoRo.Utilities.Classes
{
	public class EventArgs<T> : System.EventArgs
	{
		public T Value { get; private set; }
			
		public EventArgs(T val) {
			Value = val;
		}
	}
}
