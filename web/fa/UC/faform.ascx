<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.fa.UC.faform" %>
<table id="PersianForm" runat="server"><tr><td>
<asp:Label ID="lbl_Content" runat="server" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="شخص حقیقی" OnClick="ImageButton1_Click" />
<asp:ImageButton ID="ImageButton2" runat="server" AlternateText="شخص حقوقی" OnClick="ImageButton2_Click" />
<asp:Button ID="Button1" runat="server" Text="شخص حقیقی" OnClick="Button1_Click" /><asp:Button ID="Button2" runat="server" Text="شخص حقوقی" OnClick="Button2_Click" />
</asp:View>
<asp:View ID="View2" runat="server">
<table>
    <tr><td>Username</td><td><asp:TextBox ID="txb_Username" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator19" runat="server" ControlToValidate="txb_Username" /></td></tr>
    <tr><td>Fname</td><td><asp:TextBox ID="txb_Fname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator20" runat="server" ControlToValidate="txb_Fname" /></td></tr>
    <tr><td>Lname</td><td><asp:TextBox ID="txb_Lname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator21" runat="server" ControlToValidate="txb_Lname" /></td></tr>
    <tr><td>Shomareshenasname</td><td><asp:TextBox ID="txb_Shomareshenasname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator22" runat="server" ControlToValidate="txb_Shomareshenasname" /></td></tr>
    <tr><td>Mahalesodor</td><td><asp:TextBox ID="txb_Mahalesodor" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator23" runat="server" ControlToValidate="txb_Mahalesodor" /></td></tr>
    <tr><td>CodeMeli</td><td><asp:TextBox ID="txb_CodeMeli" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator24" runat="server" ControlToValidate="txb_CodeMeli" /></td></tr>
    <tr><td>تاریخ</td><td><asp:DropDownList ID="Drp_DayFrom2" runat="server"><asp:ListItem Text="1" /><asp:ListItem Text="2" /><asp:ListItem Text="3" /><asp:ListItem Text="4" /><asp:ListItem Text="5" /><asp:ListItem Text="6" /><asp:ListItem Text="7" /><asp:ListItem Text="8" /><asp:ListItem Text="9" /><asp:ListItem Text="10" /><asp:ListItem Text="11" /><asp:ListItem Text="12" /><asp:ListItem Text="13" /><asp:ListItem Text="14" /><asp:ListItem Text="15" /><asp:ListItem Text="16" /><asp:ListItem Text="17" /><asp:ListItem Text="18" /><asp:ListItem Text="19" /><asp:ListItem Text="20" /><asp:ListItem Text="21" /><asp:ListItem Text="22" /><asp:ListItem Text="23" /><asp:ListItem Text="24" /><asp:ListItem Text="25" /><asp:ListItem Text="26" /><asp:ListItem Text="27" /><asp:ListItem Text="28" /><asp:ListItem Text="29" /><asp:ListItem Text="30" /><asp:ListItem Text="31" /></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom2" runat="server"><asp:ListItem Text="فروردین" /><asp:ListItem Text="اردیبهشت" /><asp:ListItem Text="خرداد" /><asp:ListItem Text="تیر" /><asp:ListItem Text="مرداد" /><asp:ListItem Text="شهریور" /><asp:ListItem Text="مهر" /><asp:ListItem Text="آبان" /><asp:ListItem Text="آذر" /><asp:ListItem Text="دی" /><asp:ListItem Text="بهمن" /><asp:ListItem Text="اسفند" /></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom2" runat="server" /></td></tr>
    <tr><td>MahaleTavalod1</td><td><asp:TextBox ID="txb_MahaleTavalod1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator31" runat="server" ControlToValidate="txb_MahaleTavalod1" /></td></tr>
    <tr><td>Sex2</td><td><asp:DropDownList ID="drp_Sex2" runat="server"><asp:ListItem>مرد</asp:ListItem><asp:ListItem>زن</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>DropDownList4</td><td><asp:DropDownList ID="DropDownList4" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TelHome1</td><td><asp:TextBox ID="txb_TelHome1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator32" runat="server" ControlToValidate="txb_TelHome1" /></td></tr>
    <tr><td>DropDownList6</td><td><asp:DropDownList ID="DropDownList6" runat="server"><asp:ListItem>دیپلم</asp:ListItem><asp:ListItem>فوق دیپلم</asp:ListItem><asp:ListItem>لیسانس</asp:ListItem><asp:ListItem>فوق لیسانس</asp:ListItem><asp:ListItem>دکترا</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TelHome</td><td><asp:TextBox ID="txb_TelHome" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator33" runat="server" ControlToValidate="txb_TelHome" /></td></tr>
    <tr><td>موبایل</td><td><asp:TextBox ID="txb_Mobile" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator36" runat="server" ControlToValidate="txb_Mobile" /></td></tr>
    <tr><td>TelWork</td><td><asp:TextBox ID="txb_TelWork" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator34" runat="server" ControlToValidate="txb_TelWork" /></td></tr>
    <tr><td>FaxWork</td><td><asp:TextBox ID="txb_FaxWork" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator37" runat="server" ControlToValidate="txb_FaxWork" /></td></tr>
    <tr><td>ایمیل</td><td><asp:TextBox ID="txb_Email" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator39" runat="server" ControlToValidate="txb_Email" /></td></tr>
    <tr><td>TelAnbar</td><td><asp:TextBox ID="txb_TelAnbar" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator35" runat="server" ControlToValidate="txb_TelAnbar" /></td></tr>
    <tr><td>FaxAnbar</td><td><asp:TextBox ID="txb_FaxAnbar" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator38" runat="server" ControlToValidate="txb_FaxAnbar" /></td></tr>
    <tr><td>Website</td><td><asp:TextBox ID="txb_Website" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator40" runat="server" ControlToValidate="txb_Website" /></td></tr>
    <tr><td>آدرس</td><td><asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator41" runat="server" ControlToValidate="txb_Address" /></td></tr>
    <tr><td>CodePosti1</td><td><asp:TextBox ID="txb_CodePosti1" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator42" runat="server" ControlToValidate="txb_CodePosti1" /></td></tr>
    <tr><td>AddressWork</td><td><asp:TextBox ID="txb_AddressWork" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator43" runat="server" ControlToValidate="txb_AddressWork" /></td></tr>
    <tr><td>AddressAnbar</td><td><asp:TextBox ID="txb_AddressAnbar" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator44" runat="server" ControlToValidate="txb_AddressAnbar" /></td></tr>
    <tr><td>فایل رزومه (pdf, doc, docx تا 200 کیلوبایت)</td><td><asp:FileUpload ID="FileUpload1" runat="server" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send0" runat="server" Text="ارسال" OnClick="btn_Send_Click" /></td></tr>
</table>
</asp:View>
<asp:View ID="View3" runat="server">
<table>
    <tr><td>Username0</td><td><asp:TextBox ID="txb_Username0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator25" runat="server" ControlToValidate="txb_Username0" /></td></tr>
    <tr><td>Fname0</td><td><asp:TextBox ID="txb_Fname0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator26" runat="server" ControlToValidate="txb_Fname0" /></td></tr>
    <tr><td>Lname0</td><td><asp:TextBox ID="txb_Lname0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator27" runat="server" ControlToValidate="txb_Lname0" /></td></tr>
    <tr><td>Shomareshenasname0</td><td><asp:TextBox ID="txb_Shomareshenasname0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator28" runat="server" ControlToValidate="txb_Shomareshenasname0" /></td></tr>
    <tr><td>Mahalesodor0</td><td><asp:TextBox ID="txb_Mahalesodor0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator29" runat="server" ControlToValidate="txb_Mahalesodor0" /></td></tr>
    <tr><td>CodeMeli0</td><td><asp:TextBox ID="txb_CodeMeli0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator30" runat="server" ControlToValidate="txb_CodeMeli0" /></td></tr>
    <tr><td>تاریخ</td><td><asp:DropDownList ID="Drp_DayFrom0" runat="server"><asp:ListItem Text="1" /><asp:ListItem Text="2" /><asp:ListItem Text="3" /><asp:ListItem Text="4" /><asp:ListItem Text="5" /><asp:ListItem Text="6" /><asp:ListItem Text="7" /><asp:ListItem Text="8" /><asp:ListItem Text="9" /><asp:ListItem Text="10" /><asp:ListItem Text="11" /><asp:ListItem Text="12" /><asp:ListItem Text="13" /><asp:ListItem Text="14" /><asp:ListItem Text="15" /><asp:ListItem Text="16" /><asp:ListItem Text="17" /><asp:ListItem Text="18" /><asp:ListItem Text="19" /><asp:ListItem Text="20" /><asp:ListItem Text="21" /><asp:ListItem Text="22" /><asp:ListItem Text="23" /><asp:ListItem Text="24" /><asp:ListItem Text="25" /><asp:ListItem Text="26" /><asp:ListItem Text="27" /><asp:ListItem Text="28" /><asp:ListItem Text="29" /><asp:ListItem Text="30" /><asp:ListItem Text="31" /></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom0" runat="server"><asp:ListItem Text="فروردین" /><asp:ListItem Text="اردیبهشت" /><asp:ListItem Text="خرداد" /><asp:ListItem Text="تیر" /><asp:ListItem Text="مرداد" /><asp:ListItem Text="شهریور" /><asp:ListItem Text="مهر" /><asp:ListItem Text="آبان" /><asp:ListItem Text="آذر" /><asp:ListItem Text="دی" /><asp:ListItem Text="بهمن" /><asp:ListItem Text="اسفند" /></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom0" runat="server" /></td></tr>
    <tr><td>MahaleTavalod0</td><td><asp:TextBox ID="txb_MahaleTavalod0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator45" runat="server" ControlToValidate="txb_MahaleTavalod0" /></td></tr>
    <tr><td>DropDownList3</td><td><asp:DropDownList ID="DropDownList3" runat="server"><asp:ListItem>مجرد</asp:ListItem><asp:ListItem>متاهل</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TelHome2</td><td><asp:TextBox ID="txb_TelHome2" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator46" runat="server" ControlToValidate="txb_TelHome2" /></td></tr>
    <tr><td>Sex3</td><td><asp:DropDownList ID="drp_Sex3" runat="server"><asp:ListItem>مرد</asp:ListItem><asp:ListItem>زن</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>DropDownList7</td><td><asp:DropDownList ID="DropDownList7" runat="server"><asp:ListItem>دیپلم</asp:ListItem><asp:ListItem>فوق دیپلم</asp:ListItem><asp:ListItem>لیسانس</asp:ListItem><asp:ListItem>فوق لیسانس</asp:ListItem><asp:ListItem>دکترا</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>TelHome0</td><td><asp:TextBox ID="txb_TelHome0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator47" runat="server" ControlToValidate="txb_TelHome0" /></td></tr>
    <tr><td>Mobile0</td><td><asp:TextBox ID="txb_Mobile0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator48" runat="server" ControlToValidate="txb_Mobile0" /></td></tr>
    <tr><td>Address0</td><td><asp:TextBox ID="txb_Address0" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator49" runat="server" ControlToValidate="txb_Address0" /></td></tr>
    <tr><td>CodePosti0</td><td><asp:TextBox ID="txb_CodePosti0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator50" runat="server" ControlToValidate="txb_CodePosti0" /></td></tr>
    <tr><td>Coname</td><td><asp:TextBox ID="txb_Coname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator51" runat="server" ControlToValidate="txb_Coname" /></td></tr>
    <tr><td>CoType</td><td><asp:DropDownList ID="drp_CoType" runat="server"><asp:ListItem>سهامی خاص</asp:ListItem><asp:ListItem>سهامی عام</asp:ListItem><asp:ListItem>مسئولیت محدود</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>ShomareSabt</td><td><asp:TextBox ID="txb_ShomareSabt" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator52" runat="server" ControlToValidate="txb_ShomareSabt" /></td></tr>
    <tr><td>تاریخ</td><td><asp:DropDownList ID="Drp_DayFrom1" runat="server"><asp:ListItem Text="1" /><asp:ListItem Text="2" /><asp:ListItem Text="3" /><asp:ListItem Text="4" /><asp:ListItem Text="5" /><asp:ListItem Text="6" /><asp:ListItem Text="7" /><asp:ListItem Text="8" /><asp:ListItem Text="9" /><asp:ListItem Text="10" /><asp:ListItem Text="11" /><asp:ListItem Text="12" /><asp:ListItem Text="13" /><asp:ListItem Text="14" /><asp:ListItem Text="15" /><asp:ListItem Text="16" /><asp:ListItem Text="17" /><asp:ListItem Text="18" /><asp:ListItem Text="19" /><asp:ListItem Text="20" /><asp:ListItem Text="21" /><asp:ListItem Text="22" /><asp:ListItem Text="23" /><asp:ListItem Text="24" /><asp:ListItem Text="25" /><asp:ListItem Text="26" /><asp:ListItem Text="27" /><asp:ListItem Text="28" /><asp:ListItem Text="29" /><asp:ListItem Text="30" /><asp:ListItem Text="31" /></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom1" runat="server"><asp:ListItem Text="فروردین" /><asp:ListItem Text="اردیبهشت" /><asp:ListItem Text="خرداد" /><asp:ListItem Text="تیر" /><asp:ListItem Text="مرداد" /><asp:ListItem Text="شهریور" /><asp:ListItem Text="مهر" /><asp:ListItem Text="آبان" /><asp:ListItem Text="آذر" /><asp:ListItem Text="دی" /><asp:ListItem Text="بهمن" /><asp:ListItem Text="اسفند" /></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom1" runat="server" /></td></tr>
    <tr><td>MahaleSabt</td><td><asp:TextBox ID="txb_MahaleSabt" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator54" runat="server" ControlToValidate="txb_MahaleSabt" /></td></tr>
    <tr><td>CoMeliat</td><td><asp:TextBox ID="txb_CoMeliat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator53" runat="server" ControlToValidate="txb_CoMeliat" /></td></tr>
    <tr><td>CoType0</td><td><asp:DropDownList ID="drp_CoType0" runat="server"><asp:ListItem>سهامی خاص</asp:ListItem><asp:ListItem>سهامی عام</asp:ListItem><asp:ListItem>مسئولیت محدود</asp:ListItem></asp:DropDownList></td></tr>
    <tr><td>SarmayeSabtShode</td><td><asp:TextBox ID="txb_SarmayeSabtShode" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator55" runat="server" ControlToValidate="txb_SarmayeSabtShode" /></td></tr>
    <tr><td>A_Name</td><td><asp:TextBox ID="txb_A_Name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator57" runat="server" ControlToValidate="txb_A_Name" /></td></tr>
    <tr><td>A_Father</td><td><asp:TextBox ID="txb_A_Father" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator69" runat="server" ControlToValidate="txb_A_Father" /></td></tr>
    <tr><td>A_CodeMelli</td><td><asp:TextBox ID="txb_A_CodeMelli" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator67" runat="server" ControlToValidate="txb_A_CodeMelli" /></td></tr>
    <tr><td>A_ShomareShnasname</td><td><asp:TextBox ID="txb_A_ShomareShnasname" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator58" runat="server" ControlToValidate="txb_A_ShomareShnasname" /></td></tr>
    <tr><td>A_Saham</td><td><asp:TextBox ID="txb_A_Saham" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator70" runat="server" ControlToValidate="txb_A_Saham" /></td></tr>
    <tr><td>A_Semat</td><td><asp:TextBox ID="txb_A_Semat" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator68" runat="server" ControlToValidate="txb_A_Semat" /></td></tr>
    <tr><td>A_City</td><td><asp:TextBox ID="txb_A_City" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator59" runat="server" ControlToValidate="txb_A_City" /></td></tr>
    <tr><td>A_Name0</td><td><asp:TextBox ID="txb_A_Name0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator60" runat="server" ControlToValidate="txb_A_Name0" /></td></tr>
    <tr><td>A_Father0</td><td><asp:TextBox ID="txb_A_Father0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator63" runat="server" ControlToValidate="txb_A_Father0" /></td></tr>
    <tr><td>A_CodeMelli0</td><td><asp:TextBox ID="txb_A_CodeMelli0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator65" runat="server" ControlToValidate="txb_A_CodeMelli0" /></td></tr>
    <tr><td>A_ShomareShnasname0</td><td><asp:TextBox ID="txb_A_ShomareShnasname0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator61" runat="server" ControlToValidate="txb_A_ShomareShnasname0" /></td></tr>
    <tr><td>A_Saham0</td><td><asp:TextBox ID="txb_A_Saham0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator64" runat="server" ControlToValidate="txb_A_Saham0" /></td></tr>
    <tr><td>A_Semat0</td><td><asp:TextBox ID="txb_A_Semat0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator66" runat="server" ControlToValidate="txb_A_Semat0" /></td></tr>
    <tr><td>A_City0</td><td><asp:TextBox ID="txb_A_City0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator62" runat="server" ControlToValidate="txb_A_City0" /></td></tr>
    <tr><td>A_Name1</td><td><asp:TextBox ID="txb_A_Name1" runat="server" /></td></tr>
    <tr><td>A_Father1</td><td><asp:TextBox ID="txb_A_Father1" runat="server" /></td></tr>
    <tr><td>A_CodeMelli1</td><td><asp:TextBox ID="txb_A_CodeMelli1" runat="server" /></td></tr>
    <tr><td>A_ShomareShnasname1</td><td><asp:TextBox ID="txb_A_ShomareShnasname1" runat="server" /></td></tr>
    <tr><td>A_Saham1</td><td><asp:TextBox ID="txb_A_Saham1" runat="server" /></td></tr>
    <tr><td>A_Semat1</td><td><asp:TextBox ID="txb_A_Semat1" runat="server" /></td></tr>
    <tr><td>A_City1</td><td><asp:TextBox ID="txb_A_City1" runat="server" /></td></tr>
    <tr><td>A_Name2</td><td><asp:TextBox ID="txb_A_Name2" runat="server" /></td></tr>
    <tr><td>A_Father2</td><td><asp:TextBox ID="txb_A_Father2" runat="server" /></td></tr>
    <tr><td>A_CodeMelli2</td><td><asp:TextBox ID="txb_A_CodeMelli2" runat="server" /></td></tr>
    <tr><td>A_ShomareShnasname2</td><td><asp:TextBox ID="txb_A_ShomareShnasname2" runat="server" /></td></tr>
    <tr><td>A_Saham2</td><td><asp:TextBox ID="txb_A_Saham2" runat="server" /></td></tr>
    <tr><td>A_Semat2</td><td><asp:TextBox ID="txb_A_Semat2" runat="server" /></td></tr>
    <tr><td>A_City2</td><td><asp:TextBox ID="txb_A_City2" runat="server" /></td></tr>
    <tr><td>A_Name3</td><td><asp:TextBox ID="txb_A_Name3" runat="server" /></td></tr>
    <tr><td>A_Father3</td><td><asp:TextBox ID="txb_A_Father3" runat="server" /></td></tr>
    <tr><td>A_CodeMelli3</td><td><asp:TextBox ID="txb_A_CodeMelli3" runat="server" /></td></tr>
    <tr><td>A_ShomareShnasname3</td><td><asp:TextBox ID="txb_A_ShomareShnasname3" runat="server" /></td></tr>
    <tr><td>A_Saham3</td><td><asp:TextBox ID="txb_A_Saham3" runat="server" /></td></tr>
    <tr><td>A_Semat3</td><td><asp:TextBox ID="txb_A_Semat3" runat="server" /></td></tr>
    <tr><td>A_City3</td><td><asp:TextBox ID="txb_A_City3" runat="server" /></td></tr>
    <tr><td>10Code</td><td><asp:TextBox ID="txb_10Code" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator71" runat="server" ControlToValidate="txb_10Code" /></td></tr>
    <tr><td>tel</td><td><asp:TextBox ID="txb_tel" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator75" runat="server" ControlToValidate="txb_tel" /></td></tr>
    <tr><td>fax</td><td><asp:TextBox ID="txb_fax" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator77" runat="server" ControlToValidate="txb_fax" /></td></tr>
    <tr><td>email0</td><td><asp:TextBox ID="txb_email0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator72" runat="server" ControlToValidate="txb_email0" /><asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txb_email0" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" /></td></tr>
    <tr><td>Website0</td><td><asp:TextBox ID="txb_Website0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator76" runat="server" ControlToValidate="txb_Website0" /></td></tr>
    <tr><td>TelAnbar0</td><td><asp:TextBox ID="txb_TelAnbar0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator73" runat="server" ControlToValidate="txb_TelAnbar0" /></td></tr>
    <tr><td>FaxAnbar0</td><td><asp:TextBox ID="txb_FaxAnbar0" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator74" runat="server" ControlToValidate="txb_FaxAnbar0" /></td></tr>
    <tr><td>Address1</td><td><asp:TextBox ID="txb_Address1" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator78" runat="server" ControlToValidate="txb_Address1" /></td></tr>
    <tr><td>FileUpload3</td><td><asp:FileUpload ID="FileUpload3" runat="server" /></td></tr>
    <tr><td>Address3</td><td><asp:TextBox ID="txb_Address3" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator79" runat="server" ControlToValidate="txb_Address3" /></td></tr>
    <tr><td>FileUpload2</td><td><asp:FileUpload ID="FileUpload2" runat="server" /></td></tr>
    <tr><td></td><td><asp:Button ID="btn_Send" runat="server" Text="ارسال" OnClick="btn_Send_Click" /></td></tr>
</table>
</asp:View>
</asp:MultiView>
<asp:Button ID="btn_Clear" runat="server" Text="پاک کردن" OnClick="btn_Clear_Click" />
</td></tr></table>
