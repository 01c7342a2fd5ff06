namespace RAD.Dalnetra.UC
{
    public partial class menubuilder
    {
        protected global::System.Web.UI.WebControls.Label lbl_msg;
        protected global::System.Web.UI.WebControls.Image Img_Msg;
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.GridView gvEmployeeDetails;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Parent;
        protected global::System.Web.UI.WebControls.TextBox Txb_Name;
        protected global::System.Web.UI.WebControls.TextBox Txb_Priority;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Status;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Type;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Target;
        protected global::System.Web.UI.WebControls.TextBox Txb_Desc;
        protected global::System.Web.UI.WebControls.CheckBox Ch_ShowHeader;
        protected global::System.Web.UI.WebControls.CheckBox Ch_ShowFooter;
        protected global::System.Web.UI.WebControls.CheckBox Ch_ShowInCatg;
        protected global::System.Web.UI.WebControls.CheckBoxList ChList_Permission;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Image Img_Pic;
        protected global::System.Web.UI.WebControls.LinkButton lb_DeletePic;
        protected global::System.Web.UI.WebControls.HiddenField HiddenFieldSmallPic;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_MenuID;
    }
}
