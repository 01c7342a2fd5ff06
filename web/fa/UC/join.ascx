<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.join" %>
<asp:Label ID="lbl_Content" runat="server" />
<asp:MultiView ID="MultiView3" runat="server">
<asp:View ID="View8" runat="server">
<table>
    <tr><td>نام</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Name" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_Email" /></td></tr>
    <tr><td>ایمیل</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_Email" /></td></tr>
    <tr><td>تلفن</td><td><asp:TextBox ID="txb_phone" runat="server" /></td></tr>
    <tr><td>مدرک تحصیلی</td><td><asp:DropDownList ID="Drp_Madrak" runat="server"><asp:ListItem>دیپلم</asp:ListItem><asp:ListItem>فوق دیپلم</asp:ListItem><asp:ListItem>لیسانس</asp:ListItem><asp:ListItem>فوق لیسانس</asp:ListItem><asp:ListItem>دکترا</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>وضعیت تاهل</td><td><asp:DropDownList ID="Drp_Mojarad" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="Drp_Mojarad" /></td></tr>
    <tr><td>فایل رزومه (pdf, doc, docx تا 200 کیلوبایت)</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
    <tr><td>پیام</td><td><asp:TextBox ID="txb_Comments" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:Button ID="Btn_Send" runat="server" Text="ارسال" OnClick="Btn_Send_Click" /></td></tr>
</table>
</asp:View>
<asp:View ID="View1" runat="server">درخواست شما ارسال شد.</asp:View>
<asp:View ID="View9" runat="server">ارسال انجام نشد، لطفا بعدا امتحان کنید.</asp:View>
</asp:MultiView>
