namespace RAD.en.UC
{
    using System;

    using RAD.BaseClass;

    public partial class faq : UnSecureForm
    {
        /// <summary>
        /// Nothing runs on load. Any behaviour comes from the UnSecureForm base.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
