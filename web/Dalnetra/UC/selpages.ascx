<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.selpages" %>
<%@ Register TagPrefix="telerik" Namespace="Telerik.WebControls" Assembly="RAD" %>
<h2>صفحات ثابت</h2>
<p>صفحه: <asp:DropDownList ID="Drp_Page" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Drp_Page_SelectedIndexChanged">
    <asp:ListItem Value="pcontact" Text="تماس با ما" />
    <asp:ListItem Value="pcalendar" Text="تقویم" />
    <asp:ListItem Value="home1" Text="صفحه اول 1" />
    <asp:ListItem Value="home2" Text="صفحه اول 2" />
    <asp:ListItem Value="home3" Text="صفحه اول 3" />
    <asp:ListItem Value="home4" Text="صفحه اول 4" />
    <asp:ListItem Value="sitemap" Text="نقشه سایت" />
    <asp:ListItem Value="pcopyright" Text="کپی رایت" />
    <asp:ListItem Value="padmindo" Text="یادداشت مدیر" />
    <asp:ListItem Value="regreg" Text="قوانین عضویت" />
    <asp:ListItem Value="shopthx" Text="تشکر از خرید" />
    <asp:ListItem Value="jobs" Text="همکاری" />
    <asp:ListItem Value="baskett" Text="سبد خرید" />
    <asp:ListItem Value="resform" Text="فرم استخدام" />
    <asp:ListItem Value="apform" Text="فرم درخواست" />
</asp:DropDownList></p>
<telerik:RadEditor ID="RadEditor1" runat="server" />
<asp:Button ID="Btn_InsertMenu" runat="server" Text="ثبت" OnClick="Btn_InsertMenu_Click" />
<asp:HiddenField ID="HiddenField_Mode" runat="server" />
<asp:HiddenField ID="HiddenField_ID" runat="server" />
<asp:HiddenField ID="HiddenField_MenuID" runat="server" />
