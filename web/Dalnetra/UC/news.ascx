<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.news" %>
<%@ Register TagPrefix="radE" Namespace="Telerik.WebControls" Assembly="RAD" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="خبر جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton2" runat="server" Text="فهرست" OnClick="LinkButton2_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton3" runat="server" Text="گروه ها" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
<p>از <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom" runat="server" /> تا <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearTo" runat="server" />
گروه: <asp:DropDownList ID="Drp_Groups" runat="server" />
<asp:ImageButton ID="ImageBtn_Search" runat="server" AlternateText="جستجو" OnClick="ImageBtn_Search_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" Value="list" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txb_Title" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>گروه: <asp:DropDownList ID="Drp_Category" runat="server" /></p>
    <p>خلاصه: <asp:TextBox ID="txb_SmallDesc" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txb_SmallDesc" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>تصویر: <asp:FileUpload ID="FileUpload1" runat="server" /> <asp:CheckBox ID="Ch_Resize" runat="server" Text="تغییر اندازه به عرض" />
    <asp:TextBox ID="txb_NewImgW" runat="server" /><asp:RangeValidator ID="RangeValidator5" runat="server" ControlToValidate="txb_NewImgW" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="n" /><asp:RequiredFieldValidator ID="RequiredFieldValidator8" runat="server" ControlToValidate="txb_NewImgW" ErrorMessage="*" ValidationGroup="n" /></p>
    <p>اولویت: <asp:TextBox ID="txb_Priority" runat="server" Text="1" /><asp:RangeValidator ID="RangeValidator2" runat="server" ControlToValidate="txb_Priority" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="n" />
    بازدید: <asp:TextBox ID="txb_visitcount" runat="server" Text="100" /><asp:RangeValidator ID="RangeValidator3" runat="server" ControlToValidate="txb_visitcount" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="n" /></p>
    <radE:RadEditor ID="RadEditor1" runat="server" />
    <p><asp:CheckBox ID="ch_StatusNew" runat="server" Text="فعال" Checked="true" /> <asp:CheckBox ID="Ch_ShowPlace" runat="server" Text="نمایش در صفحه اول" /></p>
    <asp:Button ID="Btn_Insert" runat="server" Text="ثبت" OnClick="Btn_Insert_Click" ValidationGroup="n" />
    <asp:Button ID="btn_Cancel" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:ImageButton ID="ImageBtn_New" runat="server" AlternateText="جدید" OnClick="ImageBtn_New_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="ImageBtn_UpdateRow" runat="server" AlternateText="ثبت اولویت ها" OnClick="ImageBtn_UpdateRow_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_News" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_News_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("NewsID") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="عنوان"><ItemTemplate><asp:HyperLink ID="HL_Edit" runat="server" NavigateUrl='<%# "../default.aspx?current=news&newshgfdid=" + Eval("NewsID") %>' Text='<%# Eval("Title") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="PDate" HeaderText="تاریخ" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="delnews" CommandArgument='<%# Eval("NewsID") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View3" runat="server">
    <p>تاریخ: <asp:Label ID="lbl_Date" runat="server" /><asp:Label ID="lbl_HidNewsID" runat="server" Visible="false" /></p>
    <p>عنوان: <asp:TextBox ID="txb_ETitle" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txb_ETitle" ErrorMessage="*" ValidationGroup="e" /></p>
    <p>گروه: <asp:DropDownList ID="Drp_CategoryE" runat="server" /></p>
    <p>خلاصه: <asp:TextBox ID="txb_ESmallDesc" runat="server" TextMode="MultiLine" /><asp:RequiredFieldValidator ID="RequiredFieldValidator4" runat="server" ControlToValidate="txb_ESmallDesc" ErrorMessage="*" ValidationGroup="e" /></p>
    <p><asp:Image ID="Img_Pic" runat="server" /><asp:Label ID="lbl_HidImg" runat="server" Visible="false" /></p>
    <p>تصویر: <asp:FileUpload ID="FileUpload2" runat="server" /> <asp:CheckBox ID="Ch_ResizeE" runat="server" Text="تغییر اندازه به عرض" />
    <asp:TextBox ID="txb_NewImgWE" runat="server" /><asp:RangeValidator ID="RangeValidator6" runat="server" ControlToValidate="txb_NewImgWE" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="e" /><asp:RequiredFieldValidator ID="RequiredFieldValidator9" runat="server" ControlToValidate="txb_NewImgWE" ErrorMessage="*" ValidationGroup="e" /></p>
    <p>اولویت: <asp:TextBox ID="txb_PriorityE" runat="server" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="txb_PriorityE" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="e" />
    بازدید: <asp:TextBox ID="txb_VisitE" runat="server" /><asp:RangeValidator ID="RangeValidator4" runat="server" ControlToValidate="txb_VisitE" Type="Integer" MinimumValue="0" MaximumValue="100000" ErrorMessage="*" ValidationGroup="e" /></p>
    <radE:RadEditor ID="RadEditor2" runat="server" />
    <p><asp:CheckBox ID="ch_Status" runat="server" Text="فعال" /> <asp:CheckBox ID="Ch_ShowPlaceE" runat="server" Text="نمایش در صفحه اول" /></p>
    <asp:Button ID="Btn_Update" runat="server" Text="ثبت تغییرات" OnClick="Btn_Update_Click" ValidationGroup="e" />
    <asp:Button ID="Button1" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View5" runat="server">
    <asp:ImageButton ID="IB_New" runat="server" AlternateText="جدید" OnClick="IB_New_Click" CausesValidation="false" />
    <asp:ImageButton ID="IB_ViewAll" runat="server" AlternateText="نمایش همه" OnClick="IB_ViewAll_Click" CausesValidation="false" />
</asp:View>
<asp:View ID="View4" runat="server">
    <asp:ImageButton ID="ImageBtn_CatgUpdate" runat="server" AlternateText="ثبت تغییرات" OnClick="ImageBtn_CatgUpdate_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_Catg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_Catg_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="نام"><ItemTemplate><asp:TextBox ID="txb_CategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /><asp:Label ID="lbl_T12" runat="server" Text='<%# Eval("Id") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate><asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="LB_Edit" runat="server" Text="ویرایش" OnCommand="editCatg" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" />
                <asp:LinkButton ID="LB_Del" runat="server" Text="حذف" OnCommand="delcard" CommandArgument='<%# Eval("Id") %>' CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <p>نام گروه: <asp:TextBox ID="Txb_CatgName" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_CatgName" ErrorMessage="*" ValidationGroup="c" />
    <asp:Button ID="Btn_InsertCatg" runat="server" Text="ثبت" OnClick="Btn_InsertCatg_Click" ValidationGroup="c" />
    <asp:Button ID="Button2" runat="server" Text="انصراف" OnClick="LinkButton3_Click" CausesValidation="false" />
    </p><asp:HiddenField ID="HiddenField_Catg" runat="server" Value="new" /><asp:HiddenField ID="HiddenField_CatId" runat="server" />
</asp:View>
</asp:MultiView>
