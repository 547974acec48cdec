/*
 * Class attribute that records one ClassType; the parameterless form leaves SchemaOption at its
 * default.
 */
using System;

namespace Dorneno.Kcs.Core.Global
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SchemaAttribute : Attribute
	{
		ClassType schemaOption;
		public ClassType SchemaOption { get { return schemaOption; } }
		public SchemaAttribute()
		{
		}
		public SchemaAttribute(ClassType classType)
		{
			this.schemaOption = classType;
		}
	}
}
