<%@ Control Language="C#" AutoEventWireup="true" Inherits="RAD.Dalnetra.UC.poll" %>
<p><asp:LinkButton ID="LinkButton1" runat="server" Text="نظرسنجی جدید" OnClick="LinkButton1_Click" CausesValidation="false" />
| <asp:LinkButton ID="LinkButton2" runat="server" Text="فهرست" OnClick="LinkButton2_Click" CausesValidation="false" /></p>
<asp:HiddenField ID="HFShopID" runat="server" /><asp:HiddenField ID="HFUserID" runat="server" />
<asp:HiddenField ID="HF_ID" runat="server" /><asp:HiddenField ID="HiddenField_Status" runat="server" Value="0" />
<asp:MultiView ID="MultiView1" runat="server" ActiveViewIndex="0">
<asp:View ID="View1" runat="server">
    <asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowCreated="GridView1_RowCreated" OnRowDataBound="GridView1_RowDataBound">
        <Columns>
            <asp:BoundField HeaderText="ردیف" />
            <asp:BoundField DataField="PollTitle" HeaderText="عنوان" />
            <asp:TemplateField><ItemTemplate><asp:LinkButton ID="btnChangeStatus" runat="server" Text='<%# Eval("PollStatus").ToString() == "0" ? "فعال شود" : "غیر فعال شود" %>' CommandName='<%# Eval("PollStatus") %>' CommandArgument='<%# Eval("PollID") %>' OnCommand="btnChangeStatus_Command" OnDataBinding="btnChangeStatus_DataBinding" CausesValidation="false" />
                <asp:LinkButton ID="btnEditView" runat="server" Text="ویرایش" CommandArgument='<%# Eval("PollID") %>' OnCommand="btnEditView_Command" CausesValidation="false" />
                <asp:LinkButton ID="btnDelete" runat="server" Text="حذف" CommandArgument='<%# Eval("PollID") %>' OnCommand="btnDelete_Command" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:View>
<asp:View ID="View2" runat="server">
    <p>عنوان: <asp:TextBox ID="txb_Title" runat="server" /></p>
    <p>پرسش: <asp:TextBox ID="txb_Question" runat="server" /></p>
    <p>پاسخ 1: <asp:TextBox ID="txb_Answer1" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer1" runat="server" Text="0" /></p>
    <p>پاسخ 2: <asp:TextBox ID="txb_Answer2" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer2" runat="server" Text="0" /></p>
    <p>پاسخ 3: <asp:TextBox ID="txb_Answer3" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer3" runat="server" Text="0" /></p>
    <p>پاسخ 4: <asp:TextBox ID="txb_Answer4" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer4" runat="server" Text="0" /></p>
    <p>پاسخ 5: <asp:TextBox ID="txb_Answer5" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer5" runat="server" Text="0" /></p>
    <p>پاسخ 6: <asp:TextBox ID="txb_Answer6" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer6" runat="server" Text="0" /></p>
    <p>پاسخ 7: <asp:TextBox ID="txb_Answer7" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer7" runat="server" Text="0" /></p>
    <p>پاسخ 8: <asp:TextBox ID="txb_Answer8" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer8" runat="server" Text="0" /></p>
    <p>پاسخ 9: <asp:TextBox ID="txb_Answer9" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer9" runat="server" Text="0" /></p>
    <p>پاسخ 10: <asp:TextBox ID="txb_Answer10" runat="server" /> تعداد: <asp:TextBox ID="txb_CAnswer10" runat="server" Text="0" /></p>
    <p>پیام تشکر: <asp:TextBox ID="txb_Thanks" runat="server" /></p>
    <p>از <asp:DropDownList ID="Drp_DayFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthFrom" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearFrom" runat="server" /> تا <asp:DropDownList ID="Drp_DayTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem><asp:ListItem>13</asp:ListItem><asp:ListItem>14</asp:ListItem><asp:ListItem>15</asp:ListItem><asp:ListItem>16</asp:ListItem><asp:ListItem>17</asp:ListItem><asp:ListItem>18</asp:ListItem><asp:ListItem>19</asp:ListItem><asp:ListItem>20</asp:ListItem><asp:ListItem>21</asp:ListItem><asp:ListItem>22</asp:ListItem><asp:ListItem>23</asp:ListItem><asp:ListItem>24</asp:ListItem><asp:ListItem>25</asp:ListItem><asp:ListItem>26</asp:ListItem><asp:ListItem>27</asp:ListItem><asp:ListItem>28</asp:ListItem><asp:ListItem>29</asp:ListItem><asp:ListItem>30</asp:ListItem><asp:ListItem>31</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_MonthTo" runat="server"><asp:ListItem>1</asp:ListItem><asp:ListItem>2</asp:ListItem><asp:ListItem>3</asp:ListItem><asp:ListItem>4</asp:ListItem><asp:ListItem>5</asp:ListItem><asp:ListItem>6</asp:ListItem><asp:ListItem>7</asp:ListItem><asp:ListItem>8</asp:ListItem><asp:ListItem>9</asp:ListItem><asp:ListItem>10</asp:ListItem><asp:ListItem>11</asp:ListItem><asp:ListItem>12</asp:ListItem></asp:DropDownList><asp:DropDownList ID="Drp_YearTo" runat="server" /></p>
    <asp:Button ID="btnSave" runat="server" Text="ثبت" CommandName="Insert" OnCommand="btnSave_Command" />
    <asp:Button ID="btn_back" runat="server" Text="بازگشت" OnClick="btn_back_Click" CausesValidation="false" />
</asp:View>
</asp:MultiView>
