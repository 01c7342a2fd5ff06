namespace RAD.Dalnetra.UC
{
    public partial class users
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups;
        protected global::System.Web.UI.WebControls.TextBox txb_SearchInfo;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_Search;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_DelAll;
        protected global::System.Web.UI.WebControls.GridView Grid_News;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Label lbl_Pdate;
        protected global::System.Web.UI.WebControls.Label lbl_AccountID;
        protected global::System.Web.UI.WebControls.TextBox txb_Name;
        protected global::System.Web.UI.WebControls.TextBox txb_LastName;
        protected global::System.Web.UI.WebControls.TextBox txb_Email;
        protected global::System.Web.UI.WebControls.TextBox txb_Tel;
        protected global::System.Web.UI.WebControls.TextBox txb_Mobile;
        protected global::System.Web.UI.WebControls.TextBox txb_PostalCode;
        protected global::System.Web.UI.WebControls.TextBox txb_Address;
        protected global::System.Web.UI.WebControls.DropDownList Drp_CategoryE;
        protected global::System.Web.UI.WebControls.TextBox txb_UserName;
        protected global::System.Web.UI.WebControls.TextBox txb_Pass;
        protected global::Telerik.WebControls.RadEditor RadEditor1;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.Button btn_Cancel;
        protected global::System.Web.UI.WebControls.View View5;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_CatgUpdate;
        protected global::System.Web.UI.WebControls.GridView Grid_Catg;
        protected global::System.Web.UI.WebControls.TextBox Txb_CatgName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.CheckBox ch_StatusCatg;
        protected global::System.Web.UI.WebControls.Button Btn_InsertCatg;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Catg;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_CatId;
    }
}
