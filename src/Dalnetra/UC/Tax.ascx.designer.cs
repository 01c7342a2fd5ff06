namespace RAD.Dalnetra.UC
{
    public partial class Tax
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_CatgUpdate;
        protected global::System.Web.UI.WebControls.GridView Grid_Catg;
        protected global::System.Web.UI.WebControls.TextBox Txb_CatgName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.TextBox Txb_Percentage;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::System.Web.UI.WebControls.Button Btn_InsertCatg;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Catg;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_CatId;
        protected global::System.Web.UI.WebControls.View View2;
    }
}
