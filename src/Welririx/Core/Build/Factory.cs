/*
 * Creates an object by reflection from a type name; an unknown type name throws rather than
 * returning null.
 */
using System;

namespace Welririx.Core.Build
{
	public static class Factory
	{
		public static object Create(string name)
		{
			return Activator.CreateInstance(Type.GetType(name, true));
		}
	}
}
