<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.settingeshop" %>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" />
<asp:MultiView ID="MultiView1" runat="server">
<asp:View ID="View3" runat="server">
<h2>تنظیمات فروشگاه</h2>
<p>عرض عکس محصول: <asp:TextBox ID="txb_ProdImgW" runat="server" />
<asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txb_ProdImgW" Type="Integer" MinimumValue="1" MaximumValue="2000" ErrorMessage="*" /></p>
<p><asp:CheckBox ID="Ch_ActiveSale" runat="server" Text="فروش فعال" /></p>
<p>تعداد ستون محصولات: <asp:TextBox ID="Txb_Columns" runat="server" />
<asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="Txb_Columns" Type="Integer" MinimumValue="1" MaximumValue="20" ErrorMessage="*" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="Txb_Columns" ErrorMessage="*" /></p>
<p>عرض عکس گالری محصول: <asp:TextBox ID="Txb_GalImgW" runat="server" />
<asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="Txb_GalImgW" Type="Integer" MinimumValue="1" MaximumValue="2000" ErrorMessage="*" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="Txb_GalImgW" ErrorMessage="*" /></p>
<p>تعداد ستون گالری محصول: <asp:TextBox ID="Txb_ColumnsGall" runat="server" />
<asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="Txb_ColumnsGall" Type="Integer" MinimumValue="1" MaximumValue="20" ErrorMessage="*" />
<asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="Txb_ColumnsGall" ErrorMessage="*" /></p>
<p><asp:CheckBox ID="Ch_FastBuy" runat="server" Text="خرید سریع (بدون عضویت)" /></p>
<p><asp:CheckBox ID="Ch_BuyEmail" runat="server" Text="ارسال ایمیل سفارش" /></p>
<p>متن ایمیل سفارش: <asp:TextBox ID="txb_SendMailBuyText" runat="server" TextMode="MultiLine" /></p>
<p><asp:CheckBox ID="Ch_CashPaid" runat="server" Text="پرداخت در محل" />
<asp:CheckBox ID="Ch_FishPaid" runat="server" Text="فیش بانکی" />
<asp:CheckBox ID="Ch_OnlinePaid" runat="server" Text="پرداخت آنلاین" /></p>
<asp:Button ID="Btn_Update" runat="server" Text="ثبت" OnClick="Btn_Update_Click" />
<asp:HiddenField ID="HiddenField_ID" runat="server" />
</asp:View>
<asp:View ID="View1" runat="server"><a href="default.aspx?current=settingeshop">بازگشت</a></asp:View>
</asp:MultiView>
