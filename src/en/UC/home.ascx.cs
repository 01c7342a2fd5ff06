using System;
using System.Data;
using RAD.BaseClass;


namespace RAD.en.UC
{
    //------------------------------------------------------------------
    public partial class home : UnSecureForm
    {
        /// <summary>
        /// Tells the base form which master page to apply; this control always selects Rad02.
        /// </summary>
        public override MasterPageColection MasterPageName
        {
            get
            {
                return MasterPageColection.Rad02;
            }
        }
        private SettEshop SettClass = new SettEshop();
        private Company CompClass = new Company();
        private TPage PageClass = new TPage();
        private Advertise AdsClass = new Advertise();

        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (!IsPostBack)
                {
                }
            }
            catch { }
        }
        #endregion

        #region Programmer's functions

        /*Set Meta Data*/
        private void SetMetaData()
        {
            try
            {
                // Only the first row for the current language is used. With no rows, the title and
                // meta tags are left as they are, and any exception is swallowed.
                DataTable dt = CompClass.Get_Items(getLanguageID());

                if (dt.Rows.Count > 0)
                {
                    // These run before the columns are read, so a missing column still leaves
                    // these two tags emitted.
                    MetaDateTimeNow();
                    MetaRobots();

                    this.Page.Title = dt.Rows[0]["PageTitle"].ToString();
                    MetaCustomDescription(dt.Rows[0]["Description"].ToString());
                    MetaCustomKeywords(dt.Rows[0]["Keyword"].ToString());
                }
            }
            catch { }
        }

        #endregion

    }
    //------------------------------------------------------------------
}
