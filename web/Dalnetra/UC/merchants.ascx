<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.merchants" %>
<asp:Image ID="Image1" runat="server" AlternateText="" />
<p>درگاه: <asp:DropDownList ID="Drp_Merchant" runat="server">
    <asp:ListItem Value="1" Text="درگاه پرداخت اینترنتی" />
</asp:DropDownList></p>
<p>کد پذیرنده (MID): <asp:TextBox ID="txb_CurrentMID" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_CurrentMID" ErrorMessage="*" /></p>
<asp:Button ID="Btn_Update" runat="server" Text="ذخیره" OnClick="Btn_Update_Click" />
