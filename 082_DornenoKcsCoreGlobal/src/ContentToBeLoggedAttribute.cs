/*
 * Marker attribute for properties; it carries no data, only its presence.
 */
using System;

namespace Dorneno.Kcs.Core.Global
{
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ContentToBeLoggedAttribute : Attribute
	{
		public ContentToBeLoggedAttribute() { }
	}
}
