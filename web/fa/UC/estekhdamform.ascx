<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.estekhdamform" %>
<table>
    <tr><td>نام</td><td><asp:TextBox ID="txb_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_Name" /></td></tr>
    <tr><td>تاریخ تولد</td><td><asp:TextBox ID="txb_Birth" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator15" runat="server" ControlToValidate="txb_Birth" /></td></tr>
    <tr><td>جنسیت</td><td><asp:DropDownList ID="drp_Sex" runat="server"><asp:ListItem>مرد</asp:ListItem><asp:ListItem>زن</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>وضعیت تاهل</td><td><asp:DropDownList ID="drp_Marriage" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>تعداد فرزند</td><td><asp:DropDownList ID="drp_Child" runat="server"><asp:ListItem>0</asp:ListItem><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4+</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>نظام وظیفه</td><td><asp:DropDownList ID="drp_Military" runat="server"><asp:ListItem>پایان خدمت</asp:ListItem><asp:ListItem>معاف</asp:ListItem><asp:ListItem>مشمول</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>تلفن</td><td><asp:TextBox ID="txb_Tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator10" runat="server" ControlToValidate="txb_Tel" /></td></tr>
    <tr><td>موبایل</td><td><asp:TextBox ID="txb_Mobile" runat="server" /></td></tr>
    <tr><td>سابقه بیمه</td><td><asp:DropDownList ID="drp_Insurance" runat="server"><asp:ListItem>دارد</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>آدرس</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td>مدرک تحصیلی</td><td><asp:DropDownList ID="drp_Certificate1" runat="server"><asp:ListItem>دیپلم</asp:ListItem><asp:ListItem>فوق دیپلم</asp:ListItem><asp:ListItem>لیسانس</asp:ListItem><asp:ListItem>فوق لیسانس</asp:ListItem><asp:ListItem>دکترا</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>رشته</td><td><asp:TextBox ID="txb_Field" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator16" runat="server" ControlToValidate="txb_Field" /></td></tr>
    <tr><td>محل تحصیل</td><td><asp:TextBox ID="txb_CertPlace1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator17" runat="server" ControlToValidate="txb_CertPlace1" /></td></tr>
    <tr><td>سال اخذ</td><td><asp:TextBox ID="txb_Year1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator18" runat="server" ControlToValidate="txb_Year1" /></td></tr>
    <tr><td>مدرک تحصیلی دوم</td><td><asp:DropDownList ID="drp_Certificate2" runat="server"><asp:ListItem>دیپلم</asp:ListItem><asp:ListItem>فوق دیپلم</asp:ListItem><asp:ListItem>لیسانس</asp:ListItem><asp:ListItem>فوق لیسانس</asp:ListItem><asp:ListItem>دکترا</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>رشته دوم</td><td><asp:TextBox ID="txb_Field2" runat="server" /></td></tr>
    <tr><td>محل تحصیل دوم</td><td><asp:TextBox ID="txb_CertPlace2" runat="server" /></td></tr>
    <tr><td>سال اخذ دوم</td><td><asp:TextBox ID="txb_Year2" runat="server" /></td></tr>
    <tr><td>محل کار قبلی</td><td><asp:TextBox ID="txb_WorkPlace" runat="server" /></td></tr>
    <tr><td>تلفن محل کار</td><td><asp:TextBox ID="txb_WorkTel" runat="server" /></td></tr>
    <tr><td>مسئولیت</td><td><asp:TextBox ID="txb_Masooliat" runat="server" /></td></tr>
    <tr><td>مدت همکاری</td><td><asp:TextBox ID="txb_Modat" runat="server" /></td></tr>
    <tr><td>از تاریخ</td><td><asp:TextBox ID="txb_From" runat="server" /></td></tr>
    <tr><td>تا تاریخ</td><td><asp:TextBox ID="txb_to" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="txb_WorkPlace" /><asp:RequiredFieldValidator ID="RequiredFieldValidator20" runat="server" ControlToValidate="txb_WorkTel" /><asp:RequiredFieldValidator ID="RequiredFieldValidator21" runat="server" ControlToValidate="txb_Masooliat" /><asp:RequiredFieldValidator ID="RequiredFieldValidator22" runat="server" ControlToValidate="txb_Modat" /><asp:RequiredFieldValidator ID="RequiredFieldValidator23" runat="server" ControlToValidate="txb_From" /><asp:RequiredFieldValidator ID="RequiredFieldValidator24" runat="server" ControlToValidate="txb_to" /></td></tr>
    <tr><td>نام معرف اول</td><td><asp:TextBox ID="txb_MoarefName1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator25" runat="server" ControlToValidate="txb_MoarefName1" /></td></tr>
    <tr><td>شغل معرف اول</td><td><asp:TextBox ID="txb_MoarefJob1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_MoarefJob1" /></td></tr>
    <tr><td>تلفن معرف اول</td><td><asp:TextBox ID="txb_MoarefTel1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator29" runat="server" ControlToValidate="txb_MoarefTel1" /></td></tr>
    <tr><td>نام معرف دوم</td><td><asp:TextBox ID="txb_MoarefName2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_MoarefName2" /></td></tr>
    <tr><td>شغل معرف دوم</td><td><asp:TextBox ID="txb_MoarefJob2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator28" runat="server" ControlToValidate="txb_MoarefJob2" /></td></tr>
    <tr><td>تلفن معرف دوم</td><td><asp:TextBox ID="txb_MoarefTel2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_MoarefTel2" /></td></tr>
    <tr><td>زبان انگلیسی</td><td><asp:DropDownList ID="drp_English" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>تایپ</td><td><asp:DropDownList ID="drp_Type" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Word</td><td><asp:DropDownList ID="drp_Word" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Excel</td><td><asp:DropDownList ID="drp_Excel" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>Outlook</td><td><asp:DropDownList ID="drp_Outlook" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>سایر مهارت ها 1</td><td><asp:TextBox ID="txb_Other1" runat="server" /></td></tr>
    <tr><td>سایر مهارت ها 1</td><td><asp:DropDownList ID="drp_Other1" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>سایر مهارت ها 2</td><td><asp:TextBox ID="txb_Other2" runat="server" /></td></tr>
    <tr><td>سایر مهارت ها 2</td><td><asp:DropDownList ID="drp_Other2" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>سایر مهارت ها 3</td><td><asp:TextBox ID="txb_Other3" runat="server" /></td></tr>
    <tr><td>سایر مهارت ها 3</td><td><asp:DropDownList ID="drp_Other3" runat="server"><asp:ListItem>عالی</asp:ListItem><asp:ListItem>خوب</asp:ListItem><asp:ListItem>متوسط</asp:ListItem><asp:ListItem>ندارد</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>حقوق درخواستی</td><td><asp:TextBox ID="txb_Hoghoogh" runat="server" /></td></tr>
    <tr><td>فایل رزومه</td><td><asp:FileUpload ID="flp_Resume" runat="server" /></td></tr>
    <tr><td>توضیحات</td><td><asp:TextBox ID="txb_Desc" runat="server" TextMode="MultiLine" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="ارسال" OnClick="btn_Send_Click" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Clear" runat="server" Text="پاک کردن" OnClick="btn_Clear_Click" /></td></tr>
</table>
