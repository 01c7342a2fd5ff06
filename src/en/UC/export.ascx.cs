namespace RAD.en.UC
{
   using System;
   using System.Web;
   using System.Web.UI;
   using System.Web.UI.HtmlControls;
   using System.Web.UI.WebControls;
using RAD.BaseClass;
   public class export : RAD.BaseClass.UnSecureForm
   {

       /// <summary>
       /// There is no server-side work here, so the control renders only its markup.
       /// </summary>
       protected void Page_Load(object sender, System.EventArgs e)
       {

       }
   }
}
