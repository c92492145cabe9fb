<%@ Page Language="C#" AutoEventWireup="true" CodeFile="PersonHouse.aspx.cs" Inherits="CN_nite_PersonHouse" %>
<html>
<head><title>视频面试房间</title></head>
<body>
<form id="form1" runat="server">
    <asp:Label ID="LblSiteName" runat="server" />
    <asp:GridView ID="gvCard" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:TemplateField HeaderText="公司"><ItemTemplate><%# GetComapny(Eval("CompanyID").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="状态"><ItemTemplate><%# GetE(Eval("RState").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="面试时间"><ItemTemplate><%# GetTime(Eval("RTime").ToString(), Eval("RJob").ToString()) %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="操作"><ItemTemplate><%# GetHouse(Eval("RState").ToString(), Eval("RID").ToString(), Eval("RJob").ToString()) %></ItemTemplate></asp:TemplateField>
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
