<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.onlinesupport" %>
<table>
    <tr><td>CompanyName</td><td><asp:TextBox ID="txb_CompanyName" runat="server" /></td></tr>
    <tr><td>Name</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_Name" /></td></tr>
    <tr><td>Field</td><td><asp:TextBox ID="txb_Field" runat="server" /></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_Email" /></td></tr>
    <tr><td>City</td><td><asp:TextBox ID="txb_City" runat="server" /></td></tr>
    <tr><td>Tel</td><td><asp:TextBox ID="txb_Tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_Tel" /></td></tr>
    <tr><td>Fax</td><td><asp:TextBox ID="txb_Fax" runat="server" /></td></tr>
    <tr><td>ProdSerial</td><td><asp:TextBox ID="txb_ProdSerial" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator31" runat="server" ControlToValidate="txb_ProdSerial" /></td></tr>
    <tr><td>Creator</td><td><asp:TextBox ID="txb_Creator" runat="server" /></td></tr>
    <tr><td>ProdKind</td><td><asp:TextBox ID="txb_ProdKind" runat="server" /></td></tr>
    <tr><td>ProdModel</td><td><asp:TextBox ID="txb_ProdModel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator34" runat="server" ControlToValidate="txb_ProdModel" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="Send" OnClick="btn_Send_Click" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Clear" runat="server" Text="Clear" OnClick="btn_Clear_Click" /></td></tr>
</table>
