/*
 * Code-behind for the user control that AuditUsersApplet loads as /AuditUsers.ascx: a search
 * layout with five search edit boxes and a user grid showing key, name, last login and last
 * logout. It adds no behaviour of its own; its protected fields only give server code typed access
 * to the child controls with matching ids.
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

    public class AuditUsers : UserControl
    {
        protected Welririx.UI.Web.Controls.SearchGridLayout SearchGridLayout1;
        protected Welririx.UI.Web.Controls.NavigationBar nbLookupUser;
        protected Welririx.UI.Web.Controls.GroupBox GroupBox1;
        protected Welririx.UI.Web.Controls.EditBox searchUserNameEditBox;
        /// <summary>
        /// AuditUsersApplet finds this box by an id containing searchByLicense, reads its text as a
        /// license filter and writes the chosen license name back into it.
        /// </summary>
        protected Welririx.UI.Web.Controls.EditBox searchByLicense;
        protected Welririx.UI.Web.Controls.EditBox SearchByEmployeeID;
        protected Welririx.UI.Web.Controls.EditBox SearchByDepartment;
        protected Welririx.UI.Web.Controls.EditBox SearchBySupervisor;
        protected Welririx.UI.Web.Controls.Grid UsersList;
        protected Welririx.UI.Web.Controls.GridColumn userKey;
        protected Welririx.UI.Web.Controls.GridColumn userNameGridColumn;
        protected Welririx.UI.Web.Controls.GridColumn lastLoginGridColumn;
        protected Welririx.UI.Web.Controls.GridColumn lastLogoutGridColumn;

        /// <summary>
        /// Does nothing; all search behaviour comes from the applet.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
