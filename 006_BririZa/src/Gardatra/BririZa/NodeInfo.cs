/*
 * Tree node that carries the user-visible name, a logical name and both names of a parent table.
 * Setting UserLevelName also updates the node's Text, so the tree label stays in step with the
 * stored name.
 */
using System.Windows.Forms;

namespace Gardatra.BririZa
{
	internal class NodeInfo : TreeNode
	{
		private string UserLevelNameIntern;
		public string LogicalName;
		public string ParentTableNameLogical;
		public string ParentTableNameUL;
	
		public NodeInfo(string userLevelName, string logicalName, string parentTableNameUL, string parentTableNameLogical)
		{
			this.UserLevelNameIntern = userLevelName;
			this.LogicalName = logicalName;
			this.ParentTableNameUL=parentTableNameUL;
			this.ParentTableNameLogical = parentTableNameLogical;
			this.Text = UserLevelNameIntern;
		}

		public override string ToString()
		{
			// Wraps the name in braces, e.g. "Orders" becomes "{Orders}".
			return "{"+UserLevelNameIntern+"}";
		}
	
		public string UserLevelName
		{
			set
			{
				this.Text = value;
				UserLevelNameIntern = value;
			}	
			get{return UserLevelNameIntern;}
		}
	}
}
