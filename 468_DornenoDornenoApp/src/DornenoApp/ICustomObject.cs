// The plug-in interface of an outside object kept as an item (a cadastral lot, a BAG address object), which the
// plug-ins (452, 516) implement and the object manager hands out by InstantiatePluggableObject(typeof(ICustomObject),
// object type); the first commit declares it nowhere: written from its implementers and callers (328, 439).
using System;
using Dorneno.GaltaNia;

namespace Dorneno.DornenoApp
{
	public interface ICustomObject : IDisposable
	{
		/// <summary>The item that holds the object of that identifier; null when there is none.</summary>
		IGaltaNia FindObjectItem(App app, string sObjectId);

		/// <summary>True when the item holds the object's data (its schema and stylesheet are then set).</summary>
		bool ItemHasObjectData(IGaltaNia it);

		/// <summary>Fetches the object's data into the item; true when it did.</summary>
		bool QueryItemObjectData(IGaltaNia it);
	}
}
