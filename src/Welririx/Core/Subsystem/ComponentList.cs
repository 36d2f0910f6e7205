/*
 * Holds an applet's components by string ID and can create one from a type name through Factory.
 * The search and grid code find business objects here under the grid's BusinessObject ID.
 */
using System.Collections.Generic;
using Welririx.Core.Build;

namespace Welririx.Core.Subsystem
{
	public class ComponentList
	{
		private readonly Dictionary<string, object> _components = new Dictionary<string, object>();

		public void Add(string moniker, string id)
		{
			this.Add(Factory.Create(moniker), id);
		}

		public void Add(object component, string id)
		{
			// Assigning through the indexer replaces any component already under this ID instead
			// of throwing.
			_components[id] = component;
		}

		public object GetByID(string id)
		{
			object component;
			// An unknown ID leaves component null, so GetByID returns null.
			_components.TryGetValue(id, out component);
			return component;
		}
	}
}
