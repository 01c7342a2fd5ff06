<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.en.UC.gallery" %>
<asp:HiddenField ID="HiddenField_SubType" runat="server" />
<asp:HiddenField ID="HiddenField_Count_Gall_Col" runat="server" />
<asp:DropDownList ID="Drp_Groups" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drp_Groups_SelectedIndexChanged" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Back" OnClick="ImageButton1_Click" />
<div><asp:Label ID="lbl_List" runat="server" /></div>
