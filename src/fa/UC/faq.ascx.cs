using System;

namespace RAD.fa.UC
{
    /// <summary>
    /// Derives from UnSecureForm, as profile does; Page_Load adds no behaviour here.
    /// </summary>
    public class faq : BaseClass.UnSecureForm
    {
        protected void Page_Load(object sender, EventArgs e)
        {
     
        }
    }
}
