<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.AdminCp.Template.Menu.menu" %>
<ul id="adminmenu">
    <li><a href="default.aspx?current=main">پیشخوان</a></li>
    <li><a href="default.aspx?current=settingcms">تنظیمات سایت</a></li>
    <li><a href="default.aspx?current=settingeshop">تنظیمات فروشگاه</a></li>
    <li><a href="default.aspx?current=menubuilder">منوها</a></li>
    <li><a href="default.aspx?current=cmspages">صفحات</a></li>
    <li><a href="default.aspx?current=cmsformpages">فرم صفحات</a></li>
    <li><a href="default.aspx?current=selpages">صفحات ثابت</a></li>
    <li><a href="default.aspx?current=prodmanager">محصولات</a></li>
    <li><a href="default.aspx?current=Property">ویژگی ها</a></li>
    <li><a href="default.aspx?current=Brands">برندها</a></li>
    <li><a href="default.aspx?current=excelupdate">اکسل</a></li>
    <li><a href="default.aspx?current=Tax">مالیات</a></li>
    <li><a href="default.aspx?current=DelivType">ارسال</a></li>
    <li><a href="default.aspx?current=buy">سفارشات</a></li>
    <li><a href="default.aspx?current=paidmanager">پرداخت ها</a></li>
    <li><a href="default.aspx?current=merchants">درگاه</a></li>
    <li><a href="default.aspx?current=comments">پیام ها</a></li>
    <li><a href="default.aspx?current=comment">نظرات</a></li>
    <li><a href="default.aspx?current=users">کاربران</a></li>
    <li><a href="default.aspx?current=email">خبرنامه</a></li>
    <li><a href="default.aspx?current=news">اخبار</a></li>
    <li><a href="default.aspx?current=articles">مقالات</a></li>
    <li><a href="default.aspx?current=projects">پروژه ها</a></li>
    <li><a href="default.aspx?current=eventspopup">اطلاعیه</a></li>
    <li><a href="default.aspx?current=ads">تبلیغات</a></li>
    <li><a href="default.aspx?current=links">پیوندها</a></li>
    <li><a href="default.aspx?current=imgGallery">گالری</a></li>
    <li><a href="default.aspx?current=poll">نظرسنجی</a></li>
    <li><a href="default.aspx?current=ticket">پشتیبانی</a></li>
    <li><a href="default.aspx?current=SChart">آمار بازدید</a></li>
    <li><a href="default.aspx?current=chpass">تغییر رمز</a></li>
    <li><a href="default.aspx?current=home">خروج</a></li>
</ul>
