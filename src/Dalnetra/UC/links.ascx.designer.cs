namespace RAD.Dalnetra.UC
{
    public partial class links
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.Label lbl_HidImgUrl;
        protected global::System.Web.UI.WebControls.Label lbl_HidPdate;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Id;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.TextBox txb_Tooltip;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_Url;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_Priority;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Target;
        protected global::System.Web.UI.WebControls.Button Btn_Insert;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_DelAll;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_New;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_UpdateRow;
        protected global::System.Web.UI.WebControls.GridView Grid_Ads;
        protected global::System.Web.UI.WebControls.View View3;
    }
}
