/*
 * Supplies the current-user registry root through an assignable delegate, so it can be replaced.
 */
using System;
using Microsoft.Win32;

namespace weldaVo.Utilities
{
	public static class IWorkRegistry
	{
		public static Func<RegistryKey> CurrentUser = () => Registry.CurrentUser;
	}
}
