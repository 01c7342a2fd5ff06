<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.viewform" %>
<h1><asp:Label ID="lbl_Title" runat="server" /></h1>
<asp:Label ID="lbl_Content" runat="server" />
<asp:HiddenField ID="HiddenField_GID" runat="server" />
<table id="TblProperty" runat="server"></table>
<asp:Button ID="btnSubmitForm" runat="server" Text="ارسال" OnClick="btnSubmitForm_Click" />
<div><asp:Label ID="lbl_SubMenus" runat="server" /></div>
