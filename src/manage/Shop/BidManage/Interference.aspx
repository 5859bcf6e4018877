<%@ Page Language="C#" MasterPageFile="~/manage/Manage.master" Inherits="manage_Shop_Interference" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
<table>
<tr><td>干扰模式：</td><td><asp:RadioButtonList ID="Start" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="RadioButtonList1_SelectedIndexChanged">
<asp:ListItem Value="1">不干扰</asp:ListItem><asp:ListItem Value="2">模式二</asp:ListItem><asp:ListItem Value="3">模式三</asp:ListItem><asp:ListItem Value="4">模式四</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr id="t1" runat="server"><td>干扰次数：</td><td><asp:TextBox ID="Times" runat="server" /></td></tr>
<tr id="t2" runat="server"><td>干扰数量：</td><td>
<span id="pnum" runat="server">人数 <asp:TextBox ID="txt_Pnum" runat="server" /></span>
<span id="mnum" runat="server">金额 <asp:TextBox ID="txt_Mnum" runat="server" /></span>
<span id="snum" runat="server">秒数 <asp:TextBox ID="txt_Snum" runat="server" /></span></td></tr>
<tr id="t3" runat="server"><td>出价：</td><td><asp:DropDownList ID="Price" runat="server"><asp:ListItem>0.1</asp:ListItem><asp:ListItem>0.5</asp:ListItem><asp:ListItem>1</asp:ListItem></asp:DropDownList>
元，间隔 <asp:DropDownList ID="Interval" runat="server"><asp:ListItem>5</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>60</asp:ListItem></asp:DropDownList> 秒</td></tr>
<tr><td>干扰用户：</td><td><asp:ListBox ID="ListBox1" runat="server" SelectionMode="Multiple" /></td></tr>
<tr><td></td><td><asp:Button ID="Button1" runat="server" Text="保存" OnClick="Button1_Click" /></td></tr>
</table>
</asp:Content>
