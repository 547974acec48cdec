/*
 * Returns each value of enum type T as a typed sequence, using Enum.GetValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.Admin.InstallerLib
{
	public static class Enums
	{
		public static IEnumerable<T> Get<T>() => Enum.GetValues(typeof(T)).Cast<T>();
	}
}
