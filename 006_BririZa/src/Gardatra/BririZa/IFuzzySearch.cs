/*
 * COM contract with one Search call that takes a search definition string and returns a bool.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using BririZa.SelectionListManager;

#endregion

namespace Gardatra.BririZa
{
	[Guid("7F6D17F2-FD4E-4430-BE41-EE06887A4580")] 
		[ComVisible(true)]
	public interface IFuzzySearch
	{
		bool Search(string searchDefintion);
	}
}
