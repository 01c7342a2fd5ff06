namespace RAD.Dalnetra.UC
{
    public partial class Property
    {
        protected global::System.Web.UI.WebControls.LinkButton btn_SelectGroup;
        protected global::System.Web.UI.WebControls.LinkButton btn_SelectProperty;
        protected global::System.Web.UI.WebControls.LinkButton btn_NewProperty;
        protected global::System.Web.UI.WebControls.MultiView MultiView1;
        protected global::System.Web.UI.WebControls.View View1;
        protected global::System.Web.UI.WebControls.Label Lbl_HiddenCode;
        protected global::System.Web.UI.WebControls.Label lbl_view6Group1;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_UpdateRow0;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.View View2;
        protected global::System.Web.UI.WebControls.Label lbl_Path;
        protected global::System.Web.UI.WebControls.XmlDataSource xmlDataSource;
        protected global::System.Web.UI.WebControls.TreeView TreeView1;
        protected global::System.Web.UI.WebControls.View View3;
        protected global::System.Web.UI.WebControls.Label lblGroupsName;
        protected global::System.Web.UI.WebControls.TextBox txb_Tree_Guid;
        protected global::System.Web.UI.WebControls.Label lbl_group;
        protected global::System.Web.UI.WebControls.TextBox txb_Tree;
        protected global::System.Web.UI.WebControls.TextBox txbSpeciality;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator3;
        protected global::System.Web.UI.WebControls.DropDownList drp_type;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator4;
        protected global::System.Web.UI.WebControls.Label lblHiddenType;
        protected global::System.Web.UI.WebControls.Button btn_submit0;
        protected global::System.Web.UI.WebControls.Label lblSpecialID;
        protected global::System.Web.UI.WebControls.DropDownList Drp_ShowInSearch;
        protected global::System.Web.UI.WebControls.DropDownList Drp_ShowInTable;
        protected global::System.Web.UI.WebControls.View View6;
        protected global::System.Web.UI.WebControls.Label lbl_view6Group0;
        protected global::System.Web.UI.WebControls.BulletedList BulletedList1;
        protected global::System.Web.UI.WebControls.Label lbl_view6Group;
        protected global::System.Web.UI.WebControls.Label lbl_View6Specialty;
        protected global::System.Web.UI.WebControls.TextBox txb_subSpecial;
        protected global::System.Web.UI.WebControls.Button btn_add;
        protected global::System.Web.UI.WebControls.DropDownList drp_sample;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.ImageButton ImageBtn_UpdateRow;
        protected global::System.Web.UI.WebControls.GridView GridView3;
    }
}
