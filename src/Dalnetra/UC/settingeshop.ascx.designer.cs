namespace RAD.Dalnetra.UC
{

    public partial class settingeshop
    {
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_GridMode;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.TextBox txb_ProdImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator1;
        protected global::System.Web.UI.WebControls.CheckBox Ch_ActiveSale;
        protected global::System.Web.UI.WebControls.TextBox Txb_Columns;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox Txb_GalImgW;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator4;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.TextBox Txb_ColumnsGall;
        protected global::System.Web.UI.WebControls.RangeValidator RangeValidator3;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.CheckBox Ch_FastBuy;
        protected global::System.Web.UI.WebControls.CheckBox Ch_BuyEmail;
        protected global::System.Web.UI.WebControls.TextBox txb_SendMailBuyText;
        protected global::System.Web.UI.WebControls.CheckBox Ch_CashPaid;
        protected global::System.Web.UI.WebControls.CheckBox Ch_FishPaid;
        protected global::System.Web.UI.WebControls.CheckBox Ch_OnlinePaid;
        protected global::System.Web.UI.WebControls.Button Btn_Update;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField_ID;
        protected global::System.Web.UI.WebControls.View View1;
    }
}
