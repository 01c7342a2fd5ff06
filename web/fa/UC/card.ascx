<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.card" %>
<h2>سبد خرید</h2>
<div><asp:Label ID="lbl_rightcol" runat="server" /></div>
<asp:MultiView ID="MultiView1" runat="server">
    <asp:View ID="View2" runat="server">
        <asp:GridView ID="Grid_Card" runat="server" AutoGenerateColumns="false">
            <Columns>
                <asp:BoundField DataField="ProductName" HeaderText="محصول" />
                <asp:BoundField DataField="Qty" HeaderText="تعداد" />
                <asp:BoundField DataField="PPrice" HeaderText="قیمت" />
                <asp:TemplateField><ItemTemplate><asp:LinkButton ID="Lb_Delete" runat="server" Text="حذف" OnCommand="DeleteFromTCard" CommandArgument='<%# Eval("CardID") %>' /></ItemTemplate></asp:TemplateField>
            </Columns>
        </asp:GridView>
        جمع کل: <asp:Label ID="lbl_TotalCardPrice" runat="server" /> ریال<br />
        <asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="/fa/checkout" Text="ادامه خرید" />
    </asp:View>
    <asp:View ID="View3" runat="server"><asp:Image ID="Image1" runat="server" AlternateText="سبد خرید" /> سبد خرید شما خالی است</asp:View>
    <asp:View ID="View4" runat="server"><asp:Image ID="Image2" runat="server" AlternateText="ادامه خرید" /></asp:View>
    <asp:View ID="View5" runat="server"><asp:Image ID="Image7" runat="server" AlternateText="خرید موفق" /></asp:View>
</asp:MultiView>
