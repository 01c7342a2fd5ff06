namespace RAD.fa.Template {
    
    
    public partial class Rad01 {
        
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        protected global::System.Web.UI.WebControls.Label lbl_Popup;
        
        protected global::System.Web.UI.WebControls.Image Img_Logo;
        
        protected global::System.Web.UI.WebControls.Panel Panel1;
        
        protected global::System.Web.UI.WebControls.ImageButton Lb_Search2;
        
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        
        protected global::System.Web.UI.WebControls.TextBox txb_Search;
        
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdcontent;
        
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Plc;
        
        protected global::System.Web.UI.WebControls.Label lbl_sitemap;
        
        protected global::System.Web.UI.WebControls.Label lbl_CopyRight;
    }
}
