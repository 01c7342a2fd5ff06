<%@ Page Language="C#" AutoEventWireup="true" Inherits="RAD.en._Default" %>
<%@ Register Src="~/en/Template/MessageBox.ascx" TagPrefix="uc" TagName="MessageBox" %>
<asp:Content ContentPlaceHolderID="Plc" runat="server">
    <uc:MessageBox ID="MessageBox" runat="server" />
    <asp:PlaceHolder ID="place" runat="server" />
</asp:Content>
