using System;
using ValnoRo.Permissions.Interfaces;


namespace ValnoRo.Permissions.Interfaces
{
	/// <summary>
	/// Manager combined with Creator gives 3.
	/// </summary>
	[Flags]
    public enum PermLevelDatabaseMyGardatra
	{
        /// <summary>
        /// The Manager of myGardatra
        /// </summary>
        Manager = 1,
        /// <summary>
        /// Creator of new myGardatra links 
        /// </summary>
        Creator = 2       		
	}
}
