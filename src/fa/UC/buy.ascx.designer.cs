namespace RAD.fa.UC
{
    public partial class buy
    {
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearTo;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_Search;
        protected global::System.Web.UI.WebControls.TextBox Txb_Search;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator7;
        protected global::System.Web.UI.WebControls.Button Btn_Find;
        protected global::System.Web.UI.WebControls.RadioButtonList RB_Status;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1_Pendings;
        protected global::System.Web.UI.WebControls.Label lbl_TotalCardItems;
        protected global::System.Web.UI.WebControls.Label lbl_TotalCardPrice;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.MultiView MultiView22;
        protected global::System.Web.UI.WebControls.View View4;
        protected global::System.Web.UI.WebControls.Label lbl_OrderNo;
        protected global::System.Web.UI.WebControls.GridView Grid_Card;
        protected global::System.Web.UI.WebControls.Label LB_delivType;
        protected global::System.Web.UI.WebControls.Label LB_DelivDetails;
        protected global::System.Web.UI.WebControls.Label lbl_DelivPrice;
        protected global::System.Web.UI.WebControls.Label lbl_TotalPrice;
        protected global::System.Web.UI.WebControls.Label txb_BName;
        protected global::System.Web.UI.WebControls.Label Txb_BTel;
        protected global::System.Web.UI.WebControls.Label Txb_BeMail;
        protected global::System.Web.UI.WebControls.Label Txb_BAddr;
        protected global::System.Web.UI.WebControls.Label LB_PType;
        protected global::System.Web.UI.WebControls.MultiView MultiView2;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.View View11;
        protected global::System.Web.UI.WebControls.TextBox txb_BankName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator6;
        protected global::System.Web.UI.WebControls.TextBox txb_BranchName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.TextBox txb_FishNo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator5;
        protected global::System.Web.UI.WebControls.TextBox txb_PersonName;
        protected global::System.Web.UI.WebControls.TextBox txb_DescFish;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton3;
        protected global::System.Web.UI.WebControls.View View5;
        protected global::System.Web.UI.WebControls.TextBox txb_ResNum;
        protected global::System.Web.UI.WebControls.TextBox txb_RefNum;
        protected global::System.Web.UI.WebControls.View View55;
        protected global::System.Web.UI.WebControls.Label lbl_HidOrderGID;
        protected global::System.Web.UI.WebControls.GridView Grid_Comment;
        protected global::System.Web.UI.WebControls.TextBox txb_Comments;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.Button Btn_InsertComm;
        protected global::System.Web.UI.WebControls.Label lbl_HidOrderGuID;
        protected global::System.Web.UI.WebControls.Label lbl_HidAccountID;
        protected global::System.Web.UI.WebControls.Label lbl_HidFIshID;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.View View44;
    }
}
