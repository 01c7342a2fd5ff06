<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.users" %>
<%@ Register TagPrefix="radE" Namespace="Telerik.WebControls" Assembly="RAD" %>
<p><asp:LinkButton ID="LinkButton2" runat="server" Text="کاربران" OnClick="LinkButton2_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton1" runat="server" Text="جستجو" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton3" runat="server" Text="گروه های کاربران" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HiddenField_GridMode" runat="server" Value="list" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="1">
<asp:View ID="View1" runat="server">
    <p>از تاریخ: <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_YearFrom" runat="server" />
    تا: <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList>
    <asp:DropDownList ID="Drp_YearTo" runat="server" />
    گروه: <asp:DropDownList ID="Drp_Groups" runat="server" /></p>
    <p>متن جستجو: <asp:TextBox ID="txb_SearchInfo" runat="server" />
    <asp:ImageButton ID="ImageBtn_Search" runat="server" AlternateText="جستجو" OnClick="ImageBtn_Search_Click" CausesValidation="false" /></p>
</asp:View>
<asp:View ID="View2" runat="server">
    <asp:ImageButton ID="ImageBtn_DelAll" runat="server" AlternateText="حذف انتخاب شده ها" OnClick="ImageBtn_DelAll_Click" CausesValidation="false" />
    <asp:ImageButton ID="IB_ViewAll" runat="server" AlternateText="نمایش همه" OnClick="IB_ViewAll_Click" CausesValidation="false" />
    <asp:GridView ID="Grid_News" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20"
        OnPageIndexChanging="Grid_News_PageIndexChanging" OnRowCreated="GridView1_RowCreated">
        <Columns>
            <asp:TemplateField><ItemTemplate>
                <asp:CheckBox ID="Ch_Select" runat="server" /><asp:Label ID="lbl_T1" runat="server" Text='<%# Eval("AccountID") %>' />
            </ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="FirstName" HeaderText="نام" />
            <asp:BoundField DataField="LastName" HeaderText="نام خانوادگی" />
            <asp:BoundField DataField="UserName" HeaderText="نام کاربری" />
            <asp:BoundField DataField="eMail" HeaderText="ایمیل" />
            <asp:BoundField DataField="PDate" HeaderText="تاریخ عضویت" />
            <asp:TemplateField><ItemTemplate>
                <asp:HyperLink ID="HL_Edit" runat="server" Text="ویرایش" NavigateUrl='<%# "../default.aspx?current=users&usershgfdid=" + Eval("AccountID") %>' />
                <asp:LinkButton ID="Btn_Del" runat="server" Text="حذف" CommandArgument='<%# Eval("AccountID") %>' OnCommand="delnews" CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View3" runat="server">
    <p>شماره: <asp:Label ID="lbl_AccountID" runat="server" /> تاریخ عضویت: <asp:Label ID="lbl_Pdate" runat="server" /></p>
    <p>نام: <asp:TextBox ID="txb_Name" runat="server" /> نام خانوادگی: <asp:TextBox ID="txb_LastName" runat="server" /></p>
    <p>ایمیل: <asp:TextBox ID="txb_Email" runat="server" /> تلفن: <asp:TextBox ID="txb_Tel" runat="server" /> موبایل: <asp:TextBox ID="txb_Mobile" runat="server" /></p>
    <p>کد پستی: <asp:TextBox ID="txb_PostalCode" runat="server" /> نشانی: <asp:TextBox ID="txb_Address" runat="server" TextMode="MultiLine" /></p>
    <p>گروه: <asp:DropDownList ID="Drp_CategoryE" runat="server" /></p>
    <p>نام کاربری: <asp:TextBox ID="txb_UserName" runat="server" /> رمز عبور: <asp:TextBox ID="txb_Pass" runat="server" /></p>
    <p>یادداشت مدیر:</p><radE:RadEditor ID="RadEditor1" runat="server" />
    <p><asp:Button ID="Btn_Update" runat="server" Text="ذخیره" OnClick="Btn_Update_Click" CausesValidation="false" />
    <asp:Button ID="btn_Cancel" runat="server" Text="انصراف" OnClick="btn_Cancel_Click" CausesValidation="false" /></p>
</asp:View>
<asp:View ID="View5" runat="server" />
<asp:View ID="View4" runat="server">
    <asp:GridView ID="Grid_Catg" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="Grid_Catg_PageIndexChanging">
        <Columns>
            <asp:TemplateField HeaderText="نام گروه"><ItemTemplate>
                <asp:TextBox ID="txb_CategoryName" runat="server" Text='<%# Eval("CategoryName") %>' /><asp:Label ID="lbl_T12" runat="server" Text='<%# Eval("Id") %>' Visible="false" />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="فعال"><ItemTemplate>
                <asp:CheckBox ID="Ch_Status" runat="server" Checked='<%# Convert.ToBoolean(Eval("Status")) %>' />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="اولویت"><ItemTemplate>
                <asp:TextBox ID="txb_Priority" runat="server" Text='<%# Eval("Priority") %>' />
            </ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate>
                <asp:LinkButton ID="Btn_EditCatg" runat="server" Text="ویرایش" CommandArgument='<%# Eval("Id") %>' OnCommand="editCatg" CausesValidation="false" />
                <asp:LinkButton ID="Btn_DelCatg" runat="server" Text="حذف" CommandArgument='<%# Eval("Id") %>' OnCommand="delcard" CausesValidation="false" />
            </ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:ImageButton ID="ImageBtn_CatgUpdate" runat="server" AlternateText="ذخیره تغییرات" OnClick="ImageBtn_CatgUpdate_Click" CausesValidation="false" />
    <p>نام گروه: <asp:TextBox ID="Txb_CatgName" runat="server" />
    <asp:RequiredFieldValidator ID="RequiredFieldValidator7" runat="server" ControlToValidate="Txb_CatgName" ErrorMessage="*" ValidationGroup="catg" />
    <asp:CheckBox ID="ch_StatusCatg" runat="server" Text="فعال" />
    <asp:Button ID="Btn_InsertCatg" runat="server" Text="ثبت" OnClick="Btn_InsertCatg_Click" ValidationGroup="catg" />
    <asp:Button ID="Button1" runat="server" Text="انصراف" OnClick="LinkButton3_Click" CausesValidation="false" /></p>
    <asp:HiddenField ID="HiddenField_Catg" runat="server" Value="new" />
    <asp:HiddenField ID="HiddenField_CatId" runat="server" />
</asp:View>
</asp:MultiView>
