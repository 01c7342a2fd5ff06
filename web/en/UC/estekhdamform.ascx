<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.estekhdamform" %>
<table>
    <tr><td>Name</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Name" /></td></tr>
    <tr><td>Birth</td><td><asp:TextBox ID="txb_Birth" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="txb_Birth" /></td></tr>
    <tr><td>Sex</td><td><asp:DropDownList ID="drp_Sex" runat="server"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Marriage</td><td><asp:DropDownList ID="drp_Marriage" runat="server"><asp:ListItem>Single</asp:ListItem><asp:ListItem>Married</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Child</td><td><asp:DropDownList ID="drp_Child" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4+</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Military</td><td><asp:DropDownList ID="drp_Military" runat="server"><asp:ListItem>Done</asp:ListItem><asp:ListItem>Exempt</asp:ListItem><asp:ListItem>Not yet</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Tel</td><td><asp:TextBox ID="txb_Tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txb_Tel" /></td></tr>
    <tr><td>Mobile</td><td><asp:TextBox ID="txb_Mobile" runat="server" /></td></tr>
    <tr><td>Insurance</td><td><asp:DropDownList ID="drp_Insurance" runat="server"><asp:ListItem>Yes</asp:ListItem><asp:ListItem>No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Address</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>Certificate1</td><td><asp:DropDownList ID="drp_Certificate1" runat="server"><asp:ListItem>Diploma</asp:ListItem><asp:ListItem>Associate</asp:ListItem><asp:ListItem>Bachelor</asp:ListItem><asp:ListItem>Master</asp:ListItem><asp:ListItem>PhD</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Field</td><td><asp:TextBox ID="txb_Field" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator16" runat="server" ControlToValidate="txb_Field" /></td></tr>
    <tr><td>CertPlace1</td><td><asp:TextBox ID="txb_CertPlace1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator17" runat="server" ControlToValidate="txb_CertPlace1" /></td></tr>
    <tr><td>Year1</td><td><asp:TextBox ID="txb_Year1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator18" runat="server" ControlToValidate="txb_Year1" /></td></tr>
    <tr><td>Certificate2</td><td><asp:DropDownList ID="drp_Certificate2" runat="server"><asp:ListItem>Diploma</asp:ListItem><asp:ListItem>Associate</asp:ListItem><asp:ListItem>Bachelor</asp:ListItem><asp:ListItem>Master</asp:ListItem><asp:ListItem>PhD</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Field2</td><td><asp:TextBox ID="txb_Field2" runat="server" /></td></tr>
    <tr><td>CertPlace2</td><td><asp:TextBox ID="txb_CertPlace2" runat="server" /></td></tr>
    <tr><td>Year2</td><td><asp:TextBox ID="txb_Year2" runat="server" /></td></tr>
    <tr><td>WorkPlace</td><td><asp:TextBox ID="txb_WorkPlace" runat="server" /></td></tr>
    <tr><td>WorkTel</td><td><asp:TextBox ID="txb_WorkTel" runat="server" /></td></tr>
    <tr><td>Masooliat</td><td><asp:TextBox ID="txb_Masooliat" runat="server" /></td></tr>
    <tr><td>Modat</td><td><asp:TextBox ID="txb_Modat" runat="server" /></td></tr>
    <tr><td>From</td><td><asp:TextBox ID="txb_From" runat="server" /></td></tr>
    <tr><td>to</td><td><asp:TextBox ID="txb_to" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="txb_WorkPlace" /><asp:RequiredFieldValidator ID="RequiredFieldValidator20" runat="server" ControlToValidate="txb_WorkTel" /><asp:RequiredFieldValidator ID="RequiredFieldValidator21" runat="server" ControlToValidate="txb_Masooliat" /><asp:RequiredFieldValidator ID="RequiredFieldValidator22" runat="server" ControlToValidate="txb_Modat" /><asp:RequiredFieldValidator ID="RequiredFieldValidator23" runat="server" ControlToValidate="txb_From" /><asp:RequiredFieldValidator ID="RequiredFieldValidator24" runat="server" ControlToValidate="txb_to" /></td></tr>
    <tr><td>MoarefName1</td><td><asp:TextBox ID="txb_MoarefName1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator25" runat="server" ControlToValidate="txb_MoarefName1" /></td></tr>
    <tr><td>MoarefJob1</td><td><asp:TextBox ID="txb_MoarefJob1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_MoarefJob1" /></td></tr>
    <tr><td>MoarefTel1</td><td><asp:TextBox ID="txb_MoarefTel1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator29" runat="server" ControlToValidate="txb_MoarefTel1" /></td></tr>
    <tr><td>MoarefName2</td><td><asp:TextBox ID="txb_MoarefName2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_MoarefName2" /></td></tr>
    <tr><td>MoarefJob2</td><td><asp:TextBox ID="txb_MoarefJob2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator28" runat="server" ControlToValidate="txb_MoarefJob2" /></td></tr>
    <tr><td>MoarefTel2</td><td><asp:TextBox ID="txb_MoarefTel2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_MoarefTel2" /></td></tr>
    <tr><td>English</td><td><asp:DropDownList ID="drp_English" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Type</td><td><asp:DropDownList ID="drp_Type" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Word</td><td><asp:DropDownList ID="drp_Word" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Excel</td><td><asp:DropDownList ID="drp_Excel" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Outlook</td><td><asp:DropDownList ID="drp_Outlook" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Other1</td><td><asp:TextBox ID="txb_Other1" runat="server" /></td></tr>
    <tr><td>Other1</td><td><asp:DropDownList ID="drp_Other1" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Other2</td><td><asp:TextBox ID="txb_Other2" runat="server" /></td></tr>
    <tr><td>Other2</td><td><asp:DropDownList ID="drp_Other2" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Other3</td><td><asp:TextBox ID="txb_Other3" runat="server" /></td></tr>
    <tr><td>Other3</td><td><asp:DropDownList ID="drp_Other3" runat="server"><asp:ListItem>Excellent</asp:ListItem><asp:ListItem>Good</asp:ListItem><asp:ListItem>Fair</asp:ListItem><asp:ListItem>None</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Hoghoogh</td><td><asp:TextBox ID="txb_Hoghoogh" runat="server" /></td></tr>
    <tr><td>Resume</td><td><asp:FileUpload ID="flp_Resume" runat="server" /></td></tr>
    <tr><td>Desc</td><td><asp:TextBox ID="txb_Desc" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="Send" OnClick="btn_Send_Click" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Clear" runat="server" Text="Clear" OnClick="btn_Clear_Click" /></td></tr>
</table>
