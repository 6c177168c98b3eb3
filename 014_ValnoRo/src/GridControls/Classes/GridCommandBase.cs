using System.Collections.Generic;
using ValnoRo.Commands.Classes;
using ValnoRo.GridControls.Interfaces;


namespace ValnoRo.GridControls.Classes
{
	/// <summary>
	/// base abstract class for grid commands such as select fields where a list of fields is sent to the grid for display
	/// grid commands are sent to receivers
	/// </summary>
	public abstract class GridCommandBase
	{
		private List<GridCommandParameter> _Parameters = new List<GridCommandParameter>();

		private List<IGridControl> _Receivers = new List<IGridControl>();


		/// <summary>
		/// A null receivers argument gives a command with no receivers instead of throwing.
		/// </summary>
		public GridCommandBase(IEnumerable<IGridControl> receivers)
		{
			if (receivers != null)
			{
				_Receivers.AddRange(receivers);
			}
		}


		/// <summary>
		/// The list is returned as-is, so callers add parameters directly to it.
		/// </summary>
		public List<GridCommandParameter> Parameters
		{
			get { return _Parameters; }
		}

		/// <summary>
		/// the list of grid controls that will receive the command
		/// </summary>
		public IEnumerable<IGridControl> Receivers
		{
			get { return _Receivers; }
		}

		/// <summary>
		/// the list of parameters required for execution
		/// </summary>
		public abstract IList<string> RequiredParameters { get; }

		/// <summary>
		/// the actual command text
		/// </summary>
		public abstract string CommandName { get; }

		/// <summary>
		/// Derived classes say which kind of grid command they are.
		/// </summary>
		public abstract GridCommandType CommandType { get; }

		/// <summary>
		/// what the command must execute when invoked
		/// </summary>
		/// <returns></returns>
		public abstract ReturnValue Execute();
	}
}
