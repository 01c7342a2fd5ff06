using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;

namespace RAD.BaseClass
{
    public class SecureForm : ContentBase
    {
        /// <summary>
        /// Only calls the base, so behaviour is that of ContentBase.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }
    }
}
