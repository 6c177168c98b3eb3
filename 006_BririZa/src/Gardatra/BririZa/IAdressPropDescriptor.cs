/*
 * COM contract for an address property dialog: Init takes display text and the current data
 * source, read-only properties expose groups, privacy, new owner and change-on-query.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using APDatabaseManagerModuleLib;
namespace Gardatra.BririZa
{
	[Guid("DEA7C00C-5C21-4ce3-BDBF-CF08896D3393")] 
	[ComVisible(true)]
	public interface IAdressPropDescriptor
	{
		void Init(string adressDisplayString, IAPDataSource currentAddress  );
		string Groups { get; }
		bool IsPrivate { get; }
		string NewOwner { get; }
		bool ChangeOnQuery { get; }
		bool ShowDialog();
	}
}
