<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.addProperty" %>
<asp:HiddenField ID="HiddenField_GID" runat="server" />
<asp:HiddenField ID="HiddenField_PID" runat="server" />
<table id="TblProperty" runat="server"></table>
<asp:Button ID="btn_Submit" runat="server" Text="ثبت" OnClick="btn_Submit_Click" />
