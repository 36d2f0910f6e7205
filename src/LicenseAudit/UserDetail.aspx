<%@ Page Language="C#" Inherits="Welririx.Core.LicenseAudit.UserDetail" %>
<!DOCTYPE html>
<html>
<head><title><%= HeaderTitle %></title></head>
<body>
	<form id="auditUserDetails" runat="server">
		<wx:NavigationBar ID="auditUsersDetailsNavigatorBar" runat="server">
			<asp:Button ID="backButton" runat="server" Text="Back" CommandName="Return" />
		</wx:NavigationBar>
		<wx:Grid ID="DetailsListGrid" runat="server" AutoGenerateColumns="false" BusinessObject="Details" Title="Login History" ShowHeaderWhenEmpty="true">
			<Columns>
				<wx:GridColumn ID="loginGridColumn" DataField="Login" HeaderText="Login" />
				<wx:GridColumn ID="logoutGridColumn" DataField="Logout" HeaderText="Logout" />
			</Columns>
		</wx:Grid>
	</form>
</body>
</html>
