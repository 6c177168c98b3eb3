/*
 * Declares a class with no members, so its instances carry no data.
 */
namespace ValnoRo.GridControls.Classes
{

	public class GridFilterInfo 
	{
	}
}
