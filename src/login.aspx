<%@ Page Language="C#" AutoEventWireup="true" CodeFile="login.aspx.cs" Inherits="login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <title>Sign in</title>
</head>
<body>
    <form id="form_login" runat="server">
        <h2>Sign in</h2>
        <p>Email: <asp:TextBox ID="TextBox_email" runat="server" /></p>
        <p>Password: <asp:TextBox ID="TextBox_password" runat="server" TextMode="Password" /></p>
        <asp:Button ID="Button_login" runat="server" Text="Sign in" OnClick="Button_login_Click" />
        <asp:Label ID="Label_login" runat="server" ForeColor="Red" />
    </form>
</body>
</html>
