<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.en.ProductPrint" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Product</title></head>
<body>
<form id="form1" runat="server">
    <asp:Image ID="Img_Logo" runat="server" />
    <asp:MultiView ID="MultiView1" runat="server">
        <asp:View ID="View1" runat="server">
            <asp:Image ID="Img_LargeImage" runat="server" />
            <h2><asp:Label ID="lbl_PName" runat="server" /></h2>
            <div><asp:Label ID="lbl_Category" runat="server" /></div>
            <div><asp:Label ID="lbl_SmallDesc" runat="server" /></div>
            <div><asp:Label ID="lbl_Price" runat="server" /></div>
            <div><asp:Label ID="lbl_CommentLong" runat="server" /></div>
        </asp:View>
        <asp:View ID="View2" runat="server">Product not found.</asp:View>
    </asp:MultiView>
</form>
</body>
</html>
