namespace RAD.Dalnetra.UC
{
    public partial class poll
    {
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearFrom;
        protected global::System.Web.UI.WebControls.DropDownList Drp_DayTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_MonthTo;
        protected global::System.Web.UI.WebControls.DropDownList Drp_YearTo;
        protected global::System.Web.UI.WebControls.HiddenField HFShopID;
        protected global::System.Web.UI.WebControls.HiddenField HFUserID;
        protected global::System.Web.UI.WebControls.HiddenField HF_ID;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_Status;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.TextBox txb_Title;
        protected global::System.Web.UI.WebControls.TextBox txb_Question;
        protected global::System.Web.UI.WebControls.TextBox txb_Thanks;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer1;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer2;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer3;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer4;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer5;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer6;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer7;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer8;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer9;
        protected global::System.Web.UI.WebControls.TextBox txb_Answer10;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer1;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer2;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer3;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer4;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer5;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer6;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer7;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer8;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer9;
        protected global::System.Web.UI.WebControls.TextBox txb_CAnswer10;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton1;
        protected global::System.Web.UI.WebControls.LinkButton LinkButton2;
        protected global::System.Web.UI.WebControls.Button btn_back;
    }
}
