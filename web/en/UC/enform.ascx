<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.enform" %>
<table id="PersianForm" runat="server"><tr><td>
<asp:Label ID="lbl_Content" runat="server" />
<table>
    <tr><td>Username</td><td><asp:TextBox ID="txb_Username" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="txb_Username" /></td></tr>
    <tr><td>Fname</td><td><asp:TextBox ID="txb_Fname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator20" runat="server" ControlToValidate="txb_Fname" /></td></tr>
    <tr><td>Lname</td><td><asp:TextBox ID="txb_Lname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator21" runat="server" ControlToValidate="txb_Lname" /></td></tr>
    <tr><td>Day</td><td><asp:TextBox ID="Txb_Day" runat="server" /></td></tr>
    <tr><td>Month</td><td><asp:TextBox ID="Txb_Month" runat="server" /></td></tr>
    <tr><td>Year</td><td><asp:TextBox ID="Txb_Year" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator22" runat="server" ControlToValidate="Txb_Year" /><asp:RequiredFieldValidator ID="RequiredFieldValidator23" runat="server" ControlToValidate="Txb_Year" /><asp:RequiredFieldValidator ID="RequiredFieldValidator24" runat="server" ControlToValidate="Txb_Year" /></td></tr>
    <tr><td>Sex</td><td><asp:DropDownList ID="drp_Sex" runat="server"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Email</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator25" runat="server" ControlToValidate="txb_Email" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_Email" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
    <tr><td>Email1</td><td><asp:TextBox ID="txb_Email1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_Email1" /></td></tr>
    <tr><td>TelWork</td><td><asp:TextBox ID="txb_TelWork" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_TelWork" /></td></tr>
    <tr><td>FaxWork</td><td><asp:TextBox ID="txb_FaxWork" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator28" runat="server" ControlToValidate="txb_FaxWork" /></td></tr>
    <tr><td>Mobile</td><td><asp:TextBox ID="txb_Mobile" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator29" runat="server" ControlToValidate="txb_Mobile" /></td></tr>
    <tr><td>FaxAnbar</td><td><asp:TextBox ID="txb_FaxAnbar" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_FaxAnbar" /></td></tr>
    <tr><td>FaxAnbar1</td><td><asp:TextBox ID="txb_FaxAnbar1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator31" runat="server" ControlToValidate="txb_FaxAnbar1" /></td></tr>
    <tr><td>Address</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator32" runat="server" ControlToValidate="txb_Address" /></td></tr>
    <tr><td>CodePosti</td><td><asp:TextBox ID="txb_CodePosti" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator33" runat="server" ControlToValidate="txb_CodePosti" /></td></tr>
    <tr><td>BranchsAddress</td><td><asp:FileUpload ID="fu_BranchsAddress" runat="server" /></td></tr>
    <tr><td>Coname</td><td><asp:TextBox ID="txb_Coname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator34" runat="server" ControlToValidate="txb_Coname" /></td></tr>
    <tr><td>SarmayeSabtShode</td><td><asp:TextBox ID="txb_SarmayeSabtShode" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator35" runat="server" ControlToValidate="txb_SarmayeSabtShode" /></td></tr>
    <tr><td>ShomareSabt</td><td><asp:TextBox ID="txb_ShomareSabt" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator36" runat="server" ControlToValidate="txb_ShomareSabt" /></td></tr>
    <tr><td>Sex0</td><td><asp:DropDownList ID="drp_Sex0" runat="server"><asp:ListItem>Male</asp:ListItem><asp:ListItem>Female</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>CoMeliat</td><td><asp:TextBox ID="txb_CoMeliat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator37" runat="server" ControlToValidate="txb_CoMeliat" /></td></tr>
    <tr><td>AttachLogoBrand1</td><td><asp:FileUpload ID="fu_AttachLogoBrand1" runat="server" /></td></tr>
    <tr><td>TextBox1</td><td><asp:TextBox ID="TextBox1" runat="server" /></td></tr>
    <tr><td>TextBox2</td><td><asp:TextBox ID="TextBox2" runat="server" /></td></tr>
    <tr><td>TextBox3</td><td><asp:TextBox ID="TextBox3" runat="server" /></td></tr>
    <tr><td>DropDownList1</td><td><asp:DropDownList ID="DropDownList1" runat="server"><asp:ListItem>Yes</asp:ListItem><asp:ListItem>No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TextBox4</td><td><asp:TextBox ID="TextBox4" runat="server" /></td></tr>
    <tr><td>AttachLogoBrand2</td><td><asp:FileUpload ID="fu_AttachLogoBrand2" runat="server" /></td></tr>
    <tr><td>TextBox5</td><td><asp:TextBox ID="TextBox5" runat="server" /></td></tr>
    <tr><td>TextBox6</td><td><asp:TextBox ID="TextBox6" runat="server" /></td></tr>
    <tr><td>TextBox7</td><td><asp:TextBox ID="TextBox7" runat="server" /></td></tr>
    <tr><td>DropDownList2</td><td><asp:DropDownList ID="DropDownList2" runat="server"><asp:ListItem>Yes</asp:ListItem><asp:ListItem>No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TextBox8</td><td><asp:TextBox ID="TextBox8" runat="server" /></td></tr>
    <tr><td>AttachLogoBrand3</td><td><asp:FileUpload ID="fu_AttachLogoBrand3" runat="server" /></td></tr>
    <tr><td>TextBox9</td><td><asp:TextBox ID="TextBox9" runat="server" /></td></tr>
    <tr><td>TextBox10</td><td><asp:TextBox ID="TextBox10" runat="server" /></td></tr>
    <tr><td>TextBox11</td><td><asp:TextBox ID="TextBox11" runat="server" /></td></tr>
    <tr><td>DropDownList3</td><td><asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TextBox12</td><td><asp:TextBox ID="TextBox12" runat="server" /></td></tr>
    <tr><td>AttachLogoBrand4</td><td><asp:FileUpload ID="fu_AttachLogoBrand4" runat="server" /></td></tr>
    <tr><td>TextBox13</td><td><asp:TextBox ID="TextBox13" runat="server" /></td></tr>
    <tr><td>TextBox14</td><td><asp:TextBox ID="TextBox14" runat="server" /></td></tr>
    <tr><td>TextBox15</td><td><asp:TextBox ID="TextBox15" runat="server" /></td></tr>
    <tr><td>DropDownList4</td><td><asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TextBox16</td><td><asp:TextBox ID="TextBox16" runat="server" /></td></tr>
    <tr><td>AttachLogoBrand5</td><td><asp:FileUpload ID="fu_AttachLogoBrand5" runat="server" /></td></tr>
    <tr><td>DropDownList5</td><td><asp:DropDownList ID="DropDownList5" runat="server"><asp:ListItem>Yes</asp:ListItem><asp:ListItem>No</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>PriceList</td><td><asp:FileUpload ID="fu_PriceList" runat="server" /></td></tr>
    <tr><td>Lname0</td><td><asp:TextBox ID="txb_Lname0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator38" runat="server" ControlToValidate="txb_Lname0" /></td></tr>
    <tr><td>Username1</td><td><asp:TextBox ID="txb_Username1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator39" runat="server" ControlToValidate="txb_Username1" /></td></tr>
    <tr><td>PromotionPrograms</td><td><asp:FileUpload ID="fu_PromotionPrograms" runat="server" /></td></tr>
    <tr><td>LotteryProgram</td><td><asp:FileUpload ID="fu_LotteryProgram" runat="server" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="Send" OnClick="btn_Send_Click" /></td></tr>
</table>
<asp:Button ID="btn_Clear" runat="server" Text="Clear" OnClick="btn_Clear_Click" />
</td></tr></table>
<div>country <select id="country" runat="server"><option>Iran</option><option>Other</option></select></div>
