<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.en.fpass" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><meta charset="utf-8" /><title>Forgot your password?</title></head>
<body>
<form id="form1" runat="server">
    <a href="/en/home"><asp:Image ID="Image12" runat="server" AlternateText="Home" /></a>
    <asp:MultiView ID="MultiView3" runat="server">
    <asp:View ID="View8" runat="server">
        <p>Enter the e-mail address you registered with; your password will be sent to it.</p>
        <asp:TextBox ID="txb_Email" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ErrorMessage="Invalid e-mail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
        <asp:Button ID="Btn_Send" runat="server" Text="Send" OnClick="Btn_Send_Click" />
    </asp:View>
    <asp:View ID="View1" runat="server">Your password has been sent to your e-mail. <a href="/en/vlogin">Sign In</a></asp:View>
    <asp:View ID="View9" runat="server">This e-mail address is not registered.</asp:View>
    </asp:MultiView>
</form>
</body>
</html>
