namespace RAD.fa
{
    public partial class ProductPrint
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Img_Logo;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.Image Img_LargeImage;
        protected global::System.Web.UI.WebControls.Label lbl_PName;
        protected global::System.Web.UI.WebControls.Label lbl_Category;
        protected global::System.Web.UI.WebControls.Label lbl_SmallDesc;
        protected global::System.Web.UI.WebControls.Label lbl_Price;
        protected global::System.Web.UI.WebControls.Label lbl_CommentLong;
        protected global::System.Web.UI.WebControls.View View2;
    }
}
