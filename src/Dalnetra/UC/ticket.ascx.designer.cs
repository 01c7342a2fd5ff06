namespace RAD.Dalnetra.UC
{
    public partial class ticket
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.TextBox Txb_Idd;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Label lbl_MSG;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.TextBox txb_Title;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Priority;
        protected global::System.Web.UI.WebControls.Button Btn_SubmitJob;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.RadioButton Rb_NotWorked;
        protected global::System.Web.UI.WebControls.RadioButton RB_Worked;
        protected global::System.Web.UI.WebControls.Button Btn_Find;
        protected global::System.Web.UI.WebControls.Label lbl_HidType;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearTo;
        protected global::System.Web.UI.WebControls.Button btn_FindByDate;
        protected global::System.Web.UI.WebControls.Label lbl_FlagJob;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.TextBox txb_Title2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.Label lbl_Creator;
        protected global::System.Web.UI.WebControls.Label lbl_Priority;
        protected global::System.Web.UI.WebControls.Label lbl_Date;
        protected global::System.Web.UI.WebControls.Label lbl_HidJobID;
        protected global::System.Web.UI.WebControls.Label lbl_HidProjID;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.CheckBox Ch_JStatus;
        protected global::System.Web.UI.WebControls.Button BTN_OKJob;
        protected global::System.Web.UI.WebControls.Label lbl_ProjName;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource4;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Button Btn_Insert;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label lbl_HidID;
        protected global::System.Web.UI.WebControls.Label lbl_HidAnsJobID;
    }
}
