/*
 * Code-behind for the user control that LookupLicensesApplet loads as /LookupLicenses.ascx: a
 * search layout with one license edit box and a grid of license keys and names. The control adds
 * no logic and only wires its empty Page_Load handler during Init.
 */
namespace LicenseAudit
{
    using System;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI.HtmlControls;

    using Welririx.Core;
    using Welririx.UI;
    using Welririx.Utility;

    public class LookupLicenses : UserControl
    {
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
        /// <summary>
        /// LookupLicensesApplet reads this box as the license-name filter, and it writes a
        /// pre-supplied name into it with any % removed.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox searchLicenseEditBox;
        protected Welririx.UI.Web.Controls.Grid LicensesList;
        protected Welririx.UI.Web.Controls.GridColumn licenseKey;
        protected Welririx.UI.Web.Controls.GridColumn licenseNameGridColumn;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected override void OnInit(EventArgs e)
        {
            //
            // Required for Designer support.
            //
            this.InitializeComponent();
            // Page_Load is subscribed first, during Init, so it is already attached when the Load
            // event fires later in the life cycle.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
