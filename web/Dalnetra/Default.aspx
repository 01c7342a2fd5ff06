<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.Default" %>
<%@ Register Src="~/fa/Template/MessageBox.ascx" TagPrefix="uc" TagName="MessageBox" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder15" runat="server">
    <uc:MessageBox ID="MessageBox" runat="server" />
    <asp:PlaceHolder ID="plc" runat="server" />
</asp:Content>
