<%@ Page Language="C#" AutoEventWireup="true" CodeFile="Login.aspx.cs" Inherits="CN_nite_Login" %>
<html>
<head><title>用户登录</title></head>
<body>
<form id="form1" runat="server">
    用户名：<asp:TextBox ID="TxtUserName" runat="server" />
    密码：<asp:TextBox ID="TxtPassword" runat="server" TextMode="Password" />
    <asp:Button ID="BtnLogin" runat="server" Text="登录" OnClick="BtnLogin_Click" />
    <asp:Label ID="LblMessage" runat="server" />
</form>
</body>
</html>
