/*
 * Describes one permission: its id, name and caption, its selectable levels, a value type and a
 * permission type, an initial level, a system role value and a Tag object that callers can set
 * freely.
 */
using System;
using System.Collections.Generic;

namespace ValnoRo.Permissions.Interfaces
{
	public interface IPermissionDefinition
	{
		string Caption { get; set; }

		Guid ID { get; set; }
        
		IEnumerable<IPermissionLevel> Levels { get; }

		string Name { get; set; }

		int SystemRolePermissionValue { get; set; }

		PermissionValueType ValueType { get; set; } // properties



        PermissionType PermissionType { get; }


        object Tag
        {
            set;
            get;
        }

        int InitialPermissionLevel { get; }
    }
}
