/*
 * Pairs a name with a value, both fixed at construction and exposed only through read-only
 * properties.
 */
namespace ValnoRo.GridControls.Classes
{
	public class GridCommandParameter
	{
		private string _Name;
		private object _Value;

		public GridCommandParameter(string name, object value)
		{
			_Name  = name;
			_Value = value;
		}

		public string Name
		{
			get { return _Name;  }
		}

		public object Value
		{
			get { return _Value;  }
		}
	}
}
