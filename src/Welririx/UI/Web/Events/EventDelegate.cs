/*
 * The callback signature for applet returns, taking any number of arguments.
 */
using Welririx.Core;

namespace Welririx.UI.Web.Events
{
	public delegate Result EventDelegate(params object[] args);
}
