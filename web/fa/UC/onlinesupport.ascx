<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.onlinesupport" %>
<table>
    <tr><td>نام شرکت</td><td><asp:TextBox ID="txb_CompanyName" runat="server" /></td></tr>
    <tr><td>نام</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_Name" /></td></tr>
    <tr><td>رشته</td><td><asp:TextBox ID="txb_Field" runat="server" /></td></tr>
    <tr><td>ایمیل</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_Email" /></td></tr>
    <tr><td>استان - شهر</td><td><asp:TextBox ID="txb_City" runat="server" /></td></tr>
    <tr><td>تلفن</td><td><asp:TextBox ID="txb_Tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_Tel" /></td></tr>
    <tr><td>فاکس</td><td><asp:TextBox ID="txb_Fax" runat="server" /></td></tr>
    <tr><td>شماره سریال دستگاه</td><td><asp:TextBox ID="txb_ProdSerial" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator31" runat="server" ControlToValidate="txb_ProdSerial" /></td></tr>
    <tr><td>شرکت سازنده</td><td><asp:TextBox ID="txb_Creator" runat="server" /></td></tr>
    <tr><td>نوع محصول</td><td><asp:TextBox ID="txb_ProdKind" runat="server" /></td></tr>
    <tr><td>مدل</td><td><asp:TextBox ID="txb_ProdModel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator34" runat="server" ControlToValidate="txb_ProdModel" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="ارسال" OnClick="btn_Send_Click" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Clear" runat="server" Text="پاک کردن" OnClick="btn_Clear_Click" /></td></tr>
</table>
