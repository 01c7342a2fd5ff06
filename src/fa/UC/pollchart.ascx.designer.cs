namespace RAD.fa.UC
{
    public partial class pollchart
    {
        protected global::System.Web.UI.WebControls.Label lbl_Question;
        protected global::System.Web.UI.WebControls.Literal FCLiteral;
        protected global::System.Web.UI.WebControls.HiddenField HFShopID;
        protected global::System.Web.UI.WebControls.HiddenField HF_ID;
    }
}
