namespace RAD.Dalnetra.UC
{
    public partial class eventspopup
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton4;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.TextBox txb_Title;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox txb_SmallDesc;
        protected global::Telerik.WebControls.RadEditor RadEditor1;
        protected global::System.Web.UI.WebControls.CheckBox ch_statusNew;
        protected global::System.Web.UI.WebControls.Button Btn_Insert;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Label lbl_Date;
        protected global::System.Web.UI.WebControls.Label lbl_HidNewsID;
        protected global::System.Web.UI.WebControls.TextBox txb_ETitle;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txb_ESmallDesc;
        protected global::Telerik.WebControls.RadEditor RadEditor2;
        protected global::System.Web.UI.WebControls.CheckBox ch_Status;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.View View4;
    }
}
