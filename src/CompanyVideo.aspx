<%@ Page Language="C#" AutoEventWireup="true" CodeFile="CompanyVideo.aspx.cs" Inherits="CN_nite_CompanyVideo" %>
<html>
<head><title>我的视频</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="LblSiteName" runat="server" /> - <asp:Label ID="LblUserName" runat="server" />
    <asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="Vid" HeaderText="编号" />
            <asp:BoundField DataField="VidTitle" HeaderText="视频标题" />
            <asp:BoundField DataField="Uploadtime" HeaderText="上传时间" />
        </Columns>
    </asp:GridView>
    共<asp:Label ID="Allnum" runat="server" Text="0" />条
    <asp:Label ID="Toppage" runat="server" Text="首页" />
    <asp:Label ID="Nextpage" runat="server" Text="上一页" />
    <asp:Label ID="Downpage" runat="server" Text="下一页" />
    <asp:Label ID="Endpage" runat="server" Text="尾页" />
    第<asp:Label ID="Nowpage" runat="server" Text="1" />/<asp:Label ID="PageSize" runat="server" Text="1" />页
    每页<asp:Label ID="pagess" runat="server" Text="10" />条
    转到<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged" />页
</form>
</body>
</html>
