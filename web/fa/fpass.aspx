<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.fa.fpass" %>
<!DOCTYPE html>
<html dir="rtl">
<head id="Head1" runat="server"><meta charset="utf-8" /><title>بازیابی رمز عبور</title></head>
<body>
<form id="form1" runat="server">
    <a href="/fa/home"><asp:Image ID="Image12" runat="server" AlternateText="خانه" /></a>
    <asp:MultiView ID="MultiView3" runat="server">
    <asp:View ID="View8" runat="server">
        <p>ایمیلی را که با آن ثبت نام کرده اید وارد کنید تا رمز عبور به آن فرستاده شود.</p>
        <asp:TextBox ID="txb_Email" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" />
        <asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ErrorMessage="ایمیل نامعتبر" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" />
        <asp:Button ID="Btn_Send" runat="server" Text="ارسال" OnClick="Btn_Send_Click" />
    </asp:View>
    <asp:View ID="View1" runat="server">رمز عبور به ایمیل شما فرستاده شد. <a href="/fa/vlogin">ورود</a></asp:View>
    <asp:View ID="View9" runat="server">این ایمیل در سایت ثبت نشده است.</asp:View>
    </asp:MultiView>
</form>
</body>
</html>
