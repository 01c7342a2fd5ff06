namespace RAD.fa.Template
{
    public partial class MessageBox
    {
        protected global::System.Web.UI.WebControls.Label lbl_msg;
        protected global::System.Web.UI.WebControls.Image Img_Msg;
    }
}
