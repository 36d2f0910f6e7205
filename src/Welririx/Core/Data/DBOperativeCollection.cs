/*
 * A list of search conditions that SearchApplet fills and passes to a business object's Search.
 */
using System.Collections.Generic;

namespace Welririx.Core.Data
{
	public class DBOperativeCollection : List<IDOperativeByCommonID>
	{
	}
}
