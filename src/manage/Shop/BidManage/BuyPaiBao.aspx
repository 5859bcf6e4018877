<%@ Page Language="C#" MasterPageFile="~/manage/Manage.master" Inherits="manage_Shop_BidManage_BuyPaiBao" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
<table>
<tr><th>ID</th><th>套餐名称</th><th>图片</th><th>价格</th><th>宝点</th><th>操作</th></tr>
<asp:Repeater ID="Repeater1" runat="server"><ItemTemplate>
<tr><td><%# Eval("ID") %></td><td><%# Eval("Name") %></td><td><img src="<%# uploadDir + Eval("Pic") %>" alt="" /></td><td><%# Eval("Price") %></td><td><%# Eval("Point") %></td>
<td><a href="?menu=del&amp;id=<%# Eval("ID") %>" onclick="return confirm('确定要删除吗？');">删除</a></td></tr>
</ItemTemplate></asp:Repeater>
</table>
共 <asp:Label ID="Allnum" runat="server" /> 个套餐
<asp:Label ID="Toppage" runat="server" /> <asp:Label ID="Prevpage" runat="server" /> <asp:Label ID="Downpage" runat="server" /> <asp:Label ID="Endpage" runat="server" />
页次：<asp:Label ID="Nowpage" runat="server" />/<asp:Label ID="PageCount" runat="server" />页 <asp:Label ID="Label1" runat="server" />个/页
转到第<asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" />页
</asp:Content>
