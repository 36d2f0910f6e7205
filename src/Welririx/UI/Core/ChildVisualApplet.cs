/*
 * Base of the applets, with one current applet held per session. Open builds an applet from a type
 * name and invokes the InitView that matches its arguments' types. CallChildApplet makes the child
 * current and stores the parent's return callback. On each request Attach binds the view, then
 * either runs InitialLoad or restores saved state, and hands on any arguments a returning child
 * left. Return saves and cleans up the child's state and makes the parent current again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Web;
using System.Web.UI;
using Welririx.Core;
using Welririx.Core.Build;
using Welririx.Core.Subsystem;
using Welririx.UI.Web.Events;

namespace Welririx.UI.Core
{
	/// <summary>
	/// Base of the applets; open applets live in the session.
	/// </summary>
	public abstract class ChildVisualApplet
	{
		private const string _CURRENT_SESSION_KEY = "Welririx.Applet";

		private readonly Hashtable _state = new Hashtable();
		private Control _view;
		private bool _shown;
		private ChildVisualApplet _parent;
		private EventDelegate _onReturn;
		/// <summary>
		/// Arguments left by a returning child; the next Attach consumes them once.
		/// </summary>
		private object[] _returnArgs;

		internal static ChildVisualApplet Current
		{
			get
			{
				return HttpContext.Current.Session[_CURRENT_SESSION_KEY] as ChildVisualApplet;
			}
			set
			{
				HttpContext.Current.Session[_CURRENT_SESSION_KEY] = value;
			}
		}

		internal string ViewPage { get; private set; }

		protected string PagePath
		{
			get
			{
				return ConfigurationManager.AppSettings["PagePath"];
			}
		}

		protected internal ComponentList CompList { get; } = new ComponentList();

		/// <summary>
		/// Creates the applet and runs the InitView that fits the arguments.
		/// </summary>
		internal static ChildVisualApplet Open(string name, params object[] args)
		{
			ChildVisualApplet applet = (ChildVisualApplet)Factory.Create(name);
			applet.SetDefaultValues();
			// GetMethod matches the arguments' runtime types exactly; for example, a single string
			// argument selects an InitView that takes one string.
			applet.GetType().GetMethod("InitView", Type.GetTypeArray(args)).Invoke(applet, args);
			return applet;
		}

		public abstract Result InitView();

		/// <summary>
		/// Calls the public method of that name, with args if it takes any.
		/// </summary>
		internal Result RaiseEvent(string name, params object[] args)
		{
			MethodInfo method = this.GetType().GetMethod(name);
			ParameterInfo[] parameters = method.GetParameters();

			// A method with no parameters is invoked with a null argument array.
			if (parameters.Length == 0)
			{
				args = null;
			}
			else if (parameters[0].IsDefined(typeof(ParamArrayAttribute), false))
			{
				// For a params parameter the whole array is wrapped as that one argument; for
				// example, RaiseEvent("X", 1, 2) on X(params object[] a) calls X with a = {1, 2}.
				args = new object[] { args };
			}

			return (Result)method.Invoke(this, args);
		}

		/// <summary>
		/// Joins the view of this request, then hands on a child's return.
		/// </summary>
		internal void Attach(Control view)
		{
			_view = view;

			// Later requests restore saved state, so InitialLoad runs only on the first attach.
			if (_shown)
			{
				this.RetrieveStateSettings();
			}
			else
			{
				this.InitialLoad();
				_shown = true;
			}

			if (_returnArgs != null)
			{
				// The arguments are cleared before the callback runs, so a return is handed on
				// only once.
				object[] args = _returnArgs;
				_returnArgs = null;
				_onReturn(args);
			}
		}

		internal void Detach()
		{
			// false marks a per-request save, as opposed to the final save in Return.
			this.SaveStateSettings(false);
		}

		protected virtual Result SetDefaultValues()
		{
			return Result.Success;
		}

		protected virtual Result InitialLoad()
		{
			return Result.Success;
		}

		protected virtual Result RetrieveStateSettings()
		{
			return Result.Success;
		}

		protected virtual void SaveStateSettings(bool final)
		{
		}

		protected virtual void CleanUpStateSettings()
		{
		}

		protected Result SetViewPage(string page)
		{
			this.ViewPage = page;
			return Result.Success;
		}

		protected object NewComponent(string moniker)
		{
			return Factory.Create(moniker);
		}

		protected Control FindControl(string id)
		{
			// This works only after Attach has set the view.
			return _view.FindControl(id);
		}

		protected Result SetControlValue(string id, string value)
		{
			((ITextControl)this.FindControl(id)).Text = value;
			return Result.Success;
		}

		protected object GetControlValueContaining(string idPart)
		{
			ITextControl control = this.FindTextControlContaining(idPart);
			// Returns null when no text control's ID contains idPart.
			return control == null ? null : control.Text;
		}

		protected Result SetControlValueContaining(string idPart, string value)
		{
			this.FindTextControlContaining(idPart).Text = value;
			return Result.Success;
		}

		protected IEnumerable<Control> ViewControls(Control parent = null)
		{
			// Walks depth-first, yielding each control before its children. With no parent given,
			// the walk starts at the attached view.
			foreach (Control control in (parent ?? _view).Controls)
			{
				yield return control;

				foreach (Control child in this.ViewControls(control))
				{
					yield return child;
				}
			}
		}

		protected void SaveStateValue(string key, object value)
		{
			_state[key] = value;
		}

		protected object GetStateValue(string key)
		{
			return _state[key];
		}

		protected void ClearStateValue(string key)
		{
			_state.Remove(key);
		}

		protected Result CallChildApplet(string name, EventDelegate onReturn, params object[] args)
		{
			// The child becomes current, so the next request attaches the child, while this applet
			// keeps onReturn for when the child returns.
			ChildVisualApplet child = Open(name, args);
			child._parent = this;
			_onReturn = onReturn;
			Current = child;
			return Result.Success;
		}

		public Result Return(params object[] args)
		{
			this.SaveStateSettings(true);
			this.CleanUpStateSettings();
			// The parent's callback does not run here; it runs when the parent is next attached.
			_parent._returnArgs = args;
			Current = _parent;
			return Result.Success;
		}

		private ITextControl FindTextControlContaining(string idPart)
		{
			foreach (Control control in this.ViewControls())
			{
				// The first match in the depth-first walk wins; for example, "License" matches
				// "searchLicenseEditBox" unless an earlier control's ID also contains that text.
				if (control is ITextControl && control.ID != null && control.ID.Contains(idPart))
				{
					return (ITextControl)control;
				}
			}

			return null;
		}
	}
}
