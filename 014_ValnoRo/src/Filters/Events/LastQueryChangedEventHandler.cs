/*
 * Delegate type for IFilterManager.LastQueryChanged; it carries a LastQueryChangedEventArgs.
 */
using ValnoRo.Filters.Interfaces;


namespace ValnoRo.Filters.Events
{
	public delegate void LastQueryChangedEventHandler(object sender, LastQueryChangedEventArgs e);
}
