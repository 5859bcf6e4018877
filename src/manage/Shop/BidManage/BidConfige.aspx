<%@ Page Language="C#" MasterPageFile="~/manage/Manage.master" Inherits="manage_Shop_BidManage_BidConfige" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
<table>
<tr><td>用户价值：</td><td><asp:TextBox ID="txtVal" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator4" runat="server" ControlToValidate="txtVal" ValidationExpression="^\d+$" ErrorMessage="请输入整数" /></td></tr>
<tr><td>用户购物数：</td><td><asp:TextBox ID="txtShopNum" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtShopNum" ValidationExpression="^\d+$" ErrorMessage="请输入整数" /></td></tr>
<tr><td>用户积分：</td><td><asp:TextBox ID="txtPoint" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtPoint" ValidationExpression="^\d+$" ErrorMessage="请输入整数" /></td></tr>
<tr><td></td><td><asp:Button ID="btn" runat="server" Text="保存" OnClick="btn_Click" /> <asp:Label ID="Label1" runat="server" /></td></tr>
</table>
</asp:Content>
