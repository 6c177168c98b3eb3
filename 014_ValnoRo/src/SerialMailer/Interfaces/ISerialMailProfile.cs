/*
 * A mail profile exposed as a read-only name and Guid.
 */
using System;
namespace ValnoRo.SerialMailer.Interfaces
{
	public interface ISerialMailProfile
	{
		string Name
		{
			get;
		}
		Guid ID
		{
			get;
		}
	}
}
