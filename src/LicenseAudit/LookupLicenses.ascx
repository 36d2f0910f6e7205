<%@ Control Language="C#" Inherits="LicenseAudit.LookupLicenses" AutoEventWireup="false" %>
<wx:SearchGridLayout ID="SearchGridLayout1" runat="server">
	<wx:GroupBox ID="GroupBox1" runat="server" GroupingText="Licences">
		<wx:EditBox ID="searchLicenseEditBox" runat="server" />
		<asp:Button ID="searchButton" runat="server" Text="Search" CommandName="PerformSearch" />
	</wx:GroupBox>
	<wx:Grid ID="LicensesList" runat="server" AutoGenerateColumns="false" AutoGenerateSelectButton="true" DataKeyNames="LicenseKey" BusinessObject="PurchasedLicense">
		<Columns>
			<wx:GridColumn ID="licenseKey" DataField="LicenseKey" HeaderText="Key" />
			<wx:GridColumn ID="licenseNameGridColumn" DataField="LicenseName" HeaderText="Licence" />
		</Columns>
	</wx:Grid>
</wx:SearchGridLayout>
