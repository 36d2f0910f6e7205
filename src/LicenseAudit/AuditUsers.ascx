<%@ Control Language="C#" Inherits="LicenseAudit.AuditUsers" %>
<wx:SearchGridLayout ID="SearchGridLayout1" runat="server">
	<wx:NavigationBar ID="nbLookupUser" runat="server">
		<asp:Button ID="searchButton" runat="server" Text="Search" CommandName="PerformSearch" />
	</wx:NavigationBar>
	<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Audited users">
		User name <wx:EditBox ID="searchUserNameEditBox" runat="server" ProductFamily="Core.License.Audit" CommonID="User.UserName" /><br />
		Licence <wx:EditBox ID="searchByLicense" runat="server" ProductFamily="Core.License.Audit" CommonID="User.Details.Licenses.LicenseName" />
		<asp:Button ID="licenseLookupButton" runat="server" Text="..." CommandName="OnLicenseLookup" /><br />
		Employee ID <wx:EditBox ID="SearchByEmployeeID" runat="server" ProductFamily="Core.License.Audit" CommonID="User.EmployeeID" /><br />
		Department <wx:EditBox ID="SearchByDepartment" runat="server" ProductFamily="Core.License.Audit" CommonID="User.Department" /><br />
		Supervisor <wx:EditBox ID="SearchBySupervisor" runat="server" ProductFamily="Core.License.Audit" CommonID="User.Supervisor" />
	</wx:GroupBox>
	<wx:Grid ID="UsersList" runat="server" AutoGenerateColumns="false" AutoGenerateSelectButton="true" DataKeyNames="AuditUserKey"
		BusinessObject="User" DetailApplet="Welririx.Core.License.Audit.DetailApplet" DetailReturn="OnDetailLookupReturn">
		<Columns>
			<wx:GridColumn ID="userKey" DataField="AuditUserKey" HeaderText="Key" />
			<wx:GridColumn ID="userNameGridColumn" DataField="UserName" HeaderText="User" />
			<wx:GridColumn ID="lastLoginGridColumn" DataField="LastLogin" HeaderText="Last login" />
			<wx:GridColumn ID="lastLogoutGridColumn" DataField="LastLogout" HeaderText="Last logout" />
		</Columns>
	</wx:Grid>
</wx:SearchGridLayout>
