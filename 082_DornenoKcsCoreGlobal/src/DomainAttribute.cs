/*
 * Class attribute pairing an EntityFqdn with a MessageActionType; one class may carry several of
 * them.
 */
using System;

namespace Dorneno.Kcs.Core.Global
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class DomainAttribute : Attribute
	{
		private EntityFqdn entityFqdn;
		private MessageActionType messageActionType;
		public MessageActionType MessageType { get { return messageActionType; } set { this.messageActionType = value; } }
		public EntityFqdn EntityFqdn { get { return this.entityFqdn; } }

		public DomainAttribute()
		{
		}

		/// <summary>
		/// Only this constructor sets EntityFqdn; with the parameterless one it keeps its default
		/// and only MessageType can be given, as a named argument.
		/// </summary>
		public DomainAttribute(EntityFqdn entityFqdn, MessageActionType messageActionType)
		{
			this.entityFqdn = entityFqdn;
			this.messageActionType = messageActionType;
		}
	}
}
