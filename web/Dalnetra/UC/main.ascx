<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.main" %>
<h2>پیشخوان مدیریت</h2>
<p><asp:Image ID="Image11" runat="server" AlternateText="" Visible="false" />
<asp:HyperLink ID="HyperLink11" runat="server" NavigateUrl="default.aspx?current=settingcms" Text="تنظیمات سایت" /></p>
<p><asp:Image ID="Image9" runat="server" AlternateText="" Visible="false" />
<asp:HyperLink ID="HyperLink2" runat="server" NavigateUrl="default.aspx?current=chpass" Text="تغییر رمز عبور" /></p>
