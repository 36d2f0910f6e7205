using System;
using System.Configuration;
using System.Web.UI;
using System.Web.UI.WebControls;
using Welririx.UI.Core;

namespace Welririx.UI.Web.Controls
{
	/// <summary>
	/// Shows the session's applet: an .ascx view inside Default.aspx, an .aspx view as the page.
	/// </summary>
	public class Page : System.Web.UI.Page
	{
		private const string _START_PAGE = "~/Default.aspx";

		private Control _view;

		public string HeaderTitle { get; set; }

		internal ChildVisualApplet Applet { get; private set; }

		protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);

			if (ChildVisualApplet.Current == null)
			{
				ChildVisualApplet.Current = ChildVisualApplet.Open(ConfigurationManager.AppSettings["StartApplet"]);
			}

			this.Applet = ChildVisualApplet.Current;
			string page = PageOf(this.Applet);

			if (!string.Equals(page, this.AppRelativeVirtualPath, StringComparison.OrdinalIgnoreCase))
			{
				this.Response.Redirect(page);
			}

			_view = this;

			if (page != this.Applet.ViewPage)
			{
				_view = this.LoadControl(this.Applet.ViewPage);
				_view.ID = "view";
				this.Form.Controls.Add(_view);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.Applet.Attach(_view);
		}

		/// <summary>
		/// A button's command or a grid's selection is an applet event.
		/// </summary>
		protected override bool OnBubbleEvent(object source, EventArgs args)
		{
			CommandEventArgs command = args as CommandEventArgs;

			if (command != null)
			{
				this.Applet.RaiseEvent(command.CommandName, command.CommandArgument);
			}

			return command != null;
		}

		/// <summary>
		/// Redirects to an applet that an event made current, else saves this one's state.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			if (ChildVisualApplet.Current != this.Applet)
			{
				this.Response.Redirect(PageOf(ChildVisualApplet.Current));
			}

			this.Applet.Detach();
			base.OnPreRender(e);
		}

		private static string PageOf(ChildVisualApplet applet)
		{
			return applet.ViewPage.EndsWith(".ascx") ? _START_PAGE : applet.ViewPage;
		}
	}
}
