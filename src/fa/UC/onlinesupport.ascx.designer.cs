namespace RAD.fa.UC
{
    public partial class onlinesupport
    {
        protected global::System.Web.UI.WebControls.TextBox txb_CompanyName;
        protected global::System.Web.UI.WebControls.TextBox txb_Name;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator27;
        protected global::System.Web.UI.WebControls.TextBox txb_Field;
        protected global::System.Web.UI.WebControls.TextBox txb_Email;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator26;
        protected global::System.Web.UI.WebControls.TextBox txb_City;
        protected global::System.Web.UI.WebControls.TextBox txb_Tel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator30;
        protected global::System.Web.UI.WebControls.TextBox txb_Fax;
        protected global::System.Web.UI.WebControls.TextBox txb_ProdSerial;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator31;
        protected global::System.Web.UI.WebControls.TextBox txb_Creator;
        protected global::System.Web.UI.WebControls.TextBox txb_ProdKind;
        protected global::System.Web.UI.WebControls.TextBox txb_ProdModel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator34;
        protected global::System.Web.UI.WebControls.Button btn_Send;
    }
}
