namespace RAD.fa
{
    public partial class moduleTemp
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Img_Logo;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.ImageButton Lb_Search2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txb_Search;
        protected global::System.Web.UI.WebControls.Label lbl_HeaderLinks;
        protected global::System.Web.UI.WebControls.Label lbl_Content;
        protected global::System.Web.UI.WebControls.Menu Menu1;
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Plc;
        protected global::System.Web.UI.WebControls.Repeater RPTSiteNews;
        protected global::System.Web.UI.WebControls.SqlDataSource SqlDataSource1;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Brands;
        protected global::System.Web.UI.WebControls.Label lbl_FooterLinks;
        protected global::System.Web.UI.WebControls.Label lbl_CopyRight;
        protected global::System.Web.UI.WebControls.DataList DataList_Brands;
        protected global::System.Web.UI.WebControls.Label lbl_Content2;
        protected global::System.Web.UI.WebControls.DataList DataList_01;
    }
}
