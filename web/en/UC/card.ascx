<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.card" %>
<h2>Shopping basket</h2>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View2" runat="server">
        <asp:GridView ID="Grid_Card" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ProductName" HeaderText="Product" />
                <asp:BoundField DataField="Qty" HeaderText="Quantity" />
                <asp:BoundField DataField="PPrice" HeaderText="Price" />
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="Lb_Delete" runat="server" Text="Remove" OnCommand="DeleteFromTCard" CommandArgument='<%# Eval("CardID") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        Total: <asp:Label ID="lbl_TotalCardPrice" runat="server" /> Rials<br />
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="/en/checkout" Text="Checkout" />
    </asp:View>
    <asp:View ID="View3" runat="server"><asp:Image ID="Image1" runat="server" AlternateText="Basket" /> Your basket is empty.</asp:View>
    <asp:View ID="View4" runat="server"><asp:Image ID="Image2" runat="server" AlternateText="Checkout" /></asp:View>
    <asp:View ID="View5" runat="server"><asp:Image ID="Image7" runat="server" AlternateText="Success" /></asp:View>
</asp:MultiView>
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Basket" OnClick="ImageButton1_Click" />
