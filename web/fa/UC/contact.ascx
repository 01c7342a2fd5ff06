<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.contact" %>
<asp:Label ID="lbl_Content" runat="server" />
<asp:MultiView ID="MultiView3" runat="server">
    <asp:View ID="View8" runat="server">
        <table>
            <tr><td>نام</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Name" ErrorMessage="*" /></td></tr>
            <tr><td>ایمیل</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="*" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" /></td></tr>
            <tr><td>تلفن</td><td><asp:TextBox ID="txb_phone" runat="server" /></td></tr>
            <tr><td>پیام</td><td><asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Comments" ErrorMessage="*" /></td></tr>
        </table>
        <asp:Button ID="Btn_Send" runat="server" Text="ارسال" OnClick="Btn_Send_Click" />
    </asp:View>
    <asp:View ID="View1" runat="server">پیام شما ارسال شد.</asp:View>
    <asp:View ID="View9" runat="server">ارسال پیام انجام نشد.</asp:View>
</asp:MultiView>
