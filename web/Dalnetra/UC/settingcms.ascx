<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.settingcms" %>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" />
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View3" runat="server">
<h2>تنظیمات سایت</h2>
<p>نام مدیر: <asp:TextBox ID="txb_AdminName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_AdminName" ErrorMessage="*" /></p>
<p>عنوان شرکت: <asp:TextBox ID="txb_CoTitle" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_CoTitle" ErrorMessage="*" /></p>
<p>نام شرکت: <asp:TextBox ID="txb_CoName" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_CoName" ErrorMessage="*" /></p>
<p>آدرس: <asp:TextBox ID="txb_CoAddress" runat="server" /></p>
<p>ایمیل: <asp:TextBox ID="txb_Email" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_Email" ErrorMessage="*" /></p>
<p>تلفن: <asp:TextBox ID="txb_tel" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator5" runat="server" ControlToValidate="txb_tel" ErrorMessage="*" /></p>
<p>موبایل: <asp:TextBox ID="txb_Mobile" runat="server" /></p>
<p>فکس: <asp:TextBox ID="txb_Fax" runat="server" /></p>
<p>دامنه: <asp:TextBox ID="txb_CoDomain" runat="server" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator6" runat="server" ControlToValidate="txb_CoDomain" ErrorMessage="*" /></p>
<p>لوگو: <asp:Image ID="Img_Logo" runat="server" /> <asp:Label ID="lbl_HidLogo" runat="server" /> <asp:FileUpload ID="FileUpload1" runat="server" /></p>
<p>توضیحات (SEO): <asp:TextBox ID="txb_Description" runat="server" /></p>
<p>کلمات کلیدی: <asp:TextBox ID="txb_Keyword" runat="server" /></p>
<p>عنوان صفحه: <asp:TextBox ID="txb_PageTitle" runat="server" /></p>
<p>عرض عکس اخبار: <asp:TextBox ID="txb_NewsImgW" runat="server" />
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txb_NewsImgW" Type="Integer" MinimumValue="1" MaximumValue="2000" ErrorMessage="*" /></p>
<p>عرض عکس تبلیغات: <asp:TextBox ID="txb_AdsImgW" runat="server" />
<asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txb_AdsImgW" Type="Integer" MinimumValue="1" MaximumValue="2000" ErrorMessage="*" /></p>
<p>عرض عکس گالری: <asp:TextBox ID="txb_GallImgW" runat="server" />
<asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txb_GallImgW" Type="Integer" MinimumValue="1" MaximumValue="2000" ErrorMessage="*" /></p>
<p>تعداد ستون گالری: <asp:TextBox ID="txb_GallColCount" runat="server" />
<asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txb_GallColCount" Type="Integer" MinimumValue="1" MaximumValue="20" ErrorMessage="*" /></p>
<p>تعداد اخبار صفحه اول: <asp:TextBox ID="txb_HomeNewsCount" runat="server" />
<asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="txb_HomeNewsCount" Type="Integer" MinimumValue="0" MaximumValue="100" ErrorMessage="*" /></p>
<p><asp:CheckBox ID="Ch_RegEmail" runat="server" Text="ارسال ایمیل خوش آمد" /></p>
<p>پیام خوش آمد: <asp:TextBox ID="txb_RegWelcomeText" runat="server" TextMode="MultiLine" /></p>
<p>درباره شرکت: <asp:TextBox ID="txb_CoDesc" runat="server" TextMode="MultiLine" /></p>
<asp:Button ID="Btn_Update" runat="server" Text="ثبت" OnClick="Btn_Update_Click" />
<asp:HiddenField ID="HiddenField_ID" runat="server" />
<asp:HiddenField ID="HiddenField_Img" runat="server" />
</asp:View>
<asp:View ID="View1" runat="server"><a href="default.aspx?current=settingcms">بازگشت</a></asp:View>
</asp:MultiView>
