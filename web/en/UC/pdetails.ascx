<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.pdetails" %>
<div><asp:Label ID="lbl_nav" runat="server" /></div>
<h2><asp:Label ID="lbl_ProductName" runat="server" /></h2>
<asp:Label ID="lbl_HidProductID" runat="server" Visible="false" /><asp:Label ID="lbl_HidTax" runat="server" Visible="false" />
<div>Visits: <asp:Label ID="lbl_Visit" runat="server" /> <asp:Image ID="Img_Available" runat="server" AlternateText="Available" />
    <asp:HyperLink ID="HLink_Print" runat="server" Text="Print" /> <asp:HyperLink ID="Hlink_Request" runat="server" Text="Request" />
    <asp:HyperLink ID="Hlink_Attach" runat="server" Text="Attachment" /></div>
<asp:Image ID="Img_LargeImage" runat="server" /><asp:Label ID="lbl_LargeImg" runat="server" />
<div><b><asp:Label ID="lbl_PName" runat="server" /></b><br /><asp:Label ID="lbl_SmallDesc" runat="server" /><asp:Label ID="lbl_Price" runat="server" /></div>
<asp:Panel ID="Panel_Card" runat="server">
    <asp:Label ID="Label1" runat="server" Text="Quantity: " /><asp:TextBox ID="txb_Qty" runat="server" Text="1" Columns="4" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Qty" ErrorMessage="*" ValidationGroup="card" />
    <asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txb_Qty" Type="Integer" MinimumValue="1" MaximumValue="99999" ErrorMessage="*" ValidationGroup="card" />
    <asp:ImageButton ID="Btn_AddToCart" runat="server" AlternateText="Add to basket" ValidationGroup="card" OnClick="Btn_AddToCart_Click" />
</asp:Panel>
<asp:Label ID="lbl_PostalLink" runat="server" />
<div><asp:Label ID="lbl_CommentLong" runat="server" /></div>
<% try { CreateTable(); } catch { } %>
<table id="TblProperty" runat="server"></table>
<asp:DataList ID="DataList_Gall" runat="server" RepeatColumns="4">
    <ItemTemplate><a href='/smallpic/<%# Eval("LargePic") %>'><img src='/smallpic/<%# Eval("SmallPic") %>' alt="" /></a></ItemTemplate>
</asp:DataList>
<asp:GridView ID="Grid_Files" runat="server" OnRowCreated="Grid_Files_RowCreated" />
<asp:MultiView ID="MultiView2" runat="server">
    <asp:View ID="View6" runat="server">
        <h3>Suggested products</h3>
        <asp:DataList ID="DataList2" runat="server" RepeatColumns="3">
            <ItemTemplate>
                <a href='/en/pdetails/<%# Eval("ProductID") %>'><img src='/smallpic/<%# Eval("smallpic") %>' alt="" /><br /><%# Eval("Name") %></a><br />
                <asp:Button ID="Btn_Add" runat="server" Text="Add to basket" OnCommand="AddCard" CommandArgument='<%# Eval("ProductID") %>' />
            </ItemTemplate>
        </asp:DataList>
    </asp:View>
    <asp:View ID="View7" runat="server"></asp:View>
</asp:MultiView>
<asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" /><asp:HiddenField ID="HiddenField_SG_Col" runat="server" />
<asp:HiddenField ID="HiddenField_Qty" runat="server" /><asp:HiddenField ID="HiddenField1" runat="server" /><asp:HiddenField ID="HiddenField2" runat="server" />
<asp:HiddenField ID="HiddenField_PID" runat="server" /><asp:HiddenField ID="HiddenField_GID" runat="server" />
