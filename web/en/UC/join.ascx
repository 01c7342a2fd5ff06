<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.join" %>
<asp:Label ID="lbl_Content" runat="server" />
<asp:MultiView ID="MultiView3" runat="server">
<asp:View ID="View8" runat="server">
<table>
    <tr><td>Name</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Name" /></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Email" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
    <tr><td>phone</td><td><asp:TextBox ID="txb_phone" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_phone" /></td></tr>
    <tr><td>Mojarad</td><td><asp:DropDownList ID="Drp_Mojarad" runat="server"><asp:ListItem>Single</asp:ListItem><asp:ListItem>Married</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Resume (pdf, doc, docx, at most 200 KB)</td><td><asp:FileUpload ID="FileUpload1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="FileUpload1" /></td></tr>
    <tr><td>Comments</td><td><asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:Button ID="Btn_Send" runat="server" Text="Send" OnClick="Btn_Send_Click" /></td></tr>
</table>
</asp:View>
<asp:View ID="View1" runat="server">Your resume has been sent.</asp:View>
<asp:View ID="View9" runat="server">Sending failed, please try later.</asp:View>
</asp:MultiView>
