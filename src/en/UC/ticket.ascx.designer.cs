namespace RAD.en.UC
{
    public partial class ticket
    {
        protected global::System.Web.UI.WebControls.LinkButton Lb_ViewAll;
        protected global::System.Web.UI.WebControls.LinkButton Lb_New;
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
        protected global::System.Web.UI.WebControls.Label lbl_ProjName;
        protected global::System.Web.UI.WebControls.Button BTN_OKJob;
        protected global::System.Web.UI.WebControls.GridView GridView2;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource4;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.Button Btn_Insert;
        protected global::System.Web.UI.WebControls.Label lbl_HidID;
        protected global::System.Web.UI.WebControls.Label lbl_HidAnsJobID;
    }
}
