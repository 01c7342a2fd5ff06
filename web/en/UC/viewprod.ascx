<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.viewprod" %>
<div><asp:Label ID="lbl_nav" runat="server" /></div>
<h2><asp:Label ID="lbl_Title" runat="server" /></h2>
<asp:Label ID="lbl_SubMenus" runat="server" />
<asp:DataList ID="DataList1" runat="server" RepeatDirection="Horizontal">
    <ItemTemplate><a href='/en/viewprod/<%# Eval("MenuID") %>'><%# Eval("Text") %></a></ItemTemplate>
</asp:DataList>
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
    <asp:View ID="View1" runat="server">
        Sort by: <asp:DropDownList ID="DropDownList1" runat="server" AutoPostBack="true" OnSelectedIndexChanged="DropDownList1_SelectedIndexChanged">
            <asp:ListItem Value="ProductID">Newest</asp:ListItem>
            <asp:ListItem Value="PPrice">Price</asp:ListItem>
            <asp:ListItem Value="Name">Name</asp:ListItem>
        </asp:DropDownList>
        <asp:DataList ID="DataList_01" runat="server" RepeatColumns="3">
            <ItemTemplate>
                <a href='/en/pdetails/<%# Eval("ProductID") %>'><img src='/smallpic/<%# Eval("smallpic") %>' alt="" /><br /><%# Eval("Name") %></a><br />
                <%# Eval("PPrice") %> Rials<br />
                <asp:Button ID="Btn_Add" runat="server" Text="Add to basket" OnCommand="AddCard" CommandArgument='<%# Eval("ProductID") %>' />
            </ItemTemplate>
        </asp:DataList>
        <div><asp:Label ID="lbl_PagerText" runat="server" Text="Pages: " /><asp:Label ID="lbl_Pages" runat="server" /></div>
        <asp:Label ID="lbl_P1" runat="server" Visible="false" /><asp:Label ID="lbl_P2" runat="server" Visible="false" />
        <asp:Label ID="lbl_PageCount" runat="server" Visible="false" />
        <asp:TextBox ID="txb_PCount" runat="server" Text="6" Visible="false" />
    </asp:View>
    <asp:View ID="View2" runat="server">No products found.</asp:View>
</asp:MultiView>
<asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" />
<asp:HiddenField ID="HiddenField_GUid" runat="server" />
