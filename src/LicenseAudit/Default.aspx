<%@ Page Language="C#" Inherits="Welririx.UI.Web.Controls.Page" %>
<!DOCTYPE html>
<html>
<head><title>License Auditing</title></head>
<body>
	<form id="applet" runat="server"></form>
</body>
</html>
