namespace RAD.Dalnetra.UC
{
    public partial class imgGallery
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.Label lbl_GroupName;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Id;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Mode;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_SPic;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Count_Gall_Col;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_LPic;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups;
        protected global::System.Web.UI.WebControls.DataList DataList_Gall;
        protected global::System.Web.UI.WebControls.View View5;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_CatgUpdate;
        protected global::System.Web.UI.WebControls.GridView Grid_Catg;
        protected global::System.Web.UI.WebControls.TextBox Txb_CatgName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.Button Btn_InsertCatg;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Catg;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_CatId;
        protected global::System.Web.UI.WebControls.View View6;
        protected global::System.Web.UI.WebControls.Label lbl_Status;
        protected global::System.Web.UI.WebControls.DropDownList Drp_Groups2;
        protected global::System.Web.UI.WebControls.TextBox txb_FName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Image Img_Small;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.TextBox txb_GallImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator5;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator8;
        protected global::System.Web.UI.WebControls.CheckBox Ch_ShowPlace;
        protected global::System.Web.UI.WebControls.TextBox txb_Priority;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator9;
        protected global::System.Web.UI.WebControls.TextBox txb_Desc;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GDate;
        protected global::System.Web.UI.WebControls.Button btn_Insert;
        protected global::System.Web.UI.WebControls.Button btn_Cancel;
    }
}
