<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.chpass" %>
<h2>تغییر رمز عبور</h2>
<p>کد PIN: <asp:TextBox ID="txb_Pin" runat="server" /></p>
<p>رمز فعلی: <asp:TextBox ID="txb_CurrentPass" runat="server" TextMode="Password" /></p>
<p>رمز جدید: <asp:TextBox ID="txb_NewPass" runat="server" TextMode="Password" /></p>
<p>تکرار رمز جدید: <asp:TextBox ID="txb_ConfPass" runat="server" TextMode="Password" />
<asp:CompareValidator ID="CompareValidator1" runat="server" ControlToValidate="txb_ConfPass" ControlToCompare="txb_NewPass" ErrorMessage="*" /></p>
<asp:Button ID="Btn_Update" runat="server" Text="ثبت" OnClick="Btn_Update_Click" />
