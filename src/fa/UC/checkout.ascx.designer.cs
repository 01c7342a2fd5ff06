namespace RAD.fa.UC
{
    public partial class checkout
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.MultiView MultiView2;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.Label lbl_OrderNo;
        protected global::System.Web.UI.WebControls.GridView Grid_Card;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_QTYUpdate;
        protected global::System.Web.UI.UpdateProgress UpdateProgress1;
        protected global::System.Web.UI.WebControls.Label lbl_Msg0;
        protected global::System.Web.UI.WebControls.RadioButtonList RB_delivType;
        protected global::System.Web.UI.WebControls.DropDownList DRP_DelivDetails;
        protected global::System.Web.UI.WebControls.Label lbl_Description;
        protected global::System.Web.UI.WebControls.Label lbl_DelivPrice;
        protected global::System.Web.UI.WebControls.Label lbl_TotalCardPrice;
        protected global::System.Web.UI.WebControls.TextBox txb_BName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox Txb_BTel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox Txb_BeMail;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.TextBox Txb_BAddr;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.RadioButton Rb_After;
        protected global::System.Web.UI.WebControls.RadioButton Rb_Fish;
        protected global::System.Web.UI.WebControls.RadioButton Rb_Online;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.Image Image9;
        protected global::System.Web.UI.WebControls.ImageButton ImgBtn_PayAfter;
        protected global::System.Web.UI.UpdateProgress UpdateProgress4;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Image Image8;
        protected global::System.Web.UI.WebControls.TextBox txb_BankName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.TextBox txb_BranchName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txb_FishNo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txb_PersonName;
        protected global::System.Web.UI.WebControls.TextBox txb_DescFish;
        protected global::System.Web.UI.WebControls.ImageButton ImgBtn_FishPaid;
        protected global::System.Web.UI.UpdateProgress UpdateProgress3;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::System.Web.UI.WebControls.ImageButton ImgBtn_PayOnline;
        protected global::System.Web.UI.UpdateProgress UpdateProgress2;
        protected global::System.Web.UI.WebControls.View View6;
        protected global::System.Web.UI.WebControls.Label lbl_Msg;
        protected global::System.Web.UI.WebControls.View View5;
        protected global::System.Web.UI.WebControls.Label lbl_HidOrderGID;
    }
}
