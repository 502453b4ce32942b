/*
 * Serializable enums for a role, source or destination, and a jump to a page or unit.
 */
using System;

namespace DalvaZa
{
	[Serializable]
	public enum RoleType
	{
		ROLE_SOURCE,
		ROLE_DESTINATION
	}

	[Serializable]
	public enum JumpType
	{
		JUMPTOPAGE,
		JUMPTOUNIT
	}
}
