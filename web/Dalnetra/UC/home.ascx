<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.home" %>
<div>
    <asp:Label ID="lbl_Msg" runat="server" />
    <p>نام کاربری: <asp:TextBox ID="txb_UserName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_UserName" ErrorMessage="*" /></p>
    <p>رمز عبور: <asp:TextBox ID="txb_Pass" runat="server" TextMode="Password" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Pass" ErrorMessage="*" /></p>
    <asp:Button ID="Btn_Login" runat="server" Text="ورود" OnClick="Btn_Login_Click" />
</div>
