using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Web.Security;
using System.Data;

using System.Security.Cryptography;

namespace RAD.BaseClass
{
    public class UnSecureForm : ContentBase
    {
        // the member's cookies (id, role, user name) carry their value signed and encrypted with the machine key, for the cookie's
        // name alone: a value the site did not write there reads as no value (signed out)
        static string Protect(string cookieName, string value)
        {
            // UrlTokenEncode keeps the protected bytes within characters a cookie value can hold.
            return HttpServerUtility.UrlTokenEncode(MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(value), cookieName));
        }

        static string Unprotect(string cookieName, string value)
        {
            return System.Text.Encoding.UTF8.GetString(MachineKey.Unprotect(HttpServerUtility.UrlTokenDecode(value), cookieName));
        }

        public string CurrentUserID
        {
            get
            {
                try
                {
                    // A missing cookie throws on .Value, and a value that fails to decode or
                    // verify throws in Unprotect. Both read as null, that is, signed out.
                    return Unprotect("Current_EUser", Request.Cookies["Current_EUser"].Value);
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                // The cookie lasts 30 years unless one of the RemoveCookies methods expires it.
                Response.Cookies["Current_EUser"].Value = Protect("Current_EUser", value);
                Response.Cookies["Current_EUser"].Expires = System.DateTime.Now.AddYears(30);
                Request.Cookies.Set(Response.Cookies["Current_EUser"]); // IIS shows the request a cookie set on the response; Mono does not
            }
        }

        public string CurrentUnknownUID
        {
            get
            {
                try
                {
                    // Stored and read as plain text, not protected like the member's cookies.
                    return Request.Cookies["Current_UnknownUser"].Value;
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                Response.Cookies["Current_UnknownUser"].Value = value;
                Response.Cookies["Current_UnknownUser"].Expires = System.DateTime.Now.AddYears(30);
                Request.Cookies.Set(Response.Cookies["Current_UnknownUser"]);
            }
        }

        public string GetCurrentUserID()
        {
            try
            {
                if (isLoginbool())
                    return CurrentUserID;
                else
                {
                    // A guest gets a new GUID once. It then stays in the cookie for 30 years and
                    // is returned on later requests.
                    if (CurrentUnknownUID != null)
                        return CurrentUnknownUID;
                    else
                    {
                        CurrentUnknownUID = Guid.NewGuid().ToString();
                        return CurrentUnknownUID;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        public string CurrentUserRole
        {
            get
            {
                try
                {
                    return Unprotect("Current_EUserRole", Request.Cookies["Current_EUserRole"].Value);
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                Response.Cookies["Current_EUserRole"].Value = Protect("Current_EUserRole", value);
                Response.Cookies["Current_EUserRole"].Expires = System.DateTime.Now.AddYears(30);
                Request.Cookies.Set(Response.Cookies["Current_EUserRole"]);
            }
        }

        public string GetCurrentUserRole()
        {
            try
            {
                // The commas let a caller test for ",x," with Contains without matching part of
                // another value (",1," is not in ",11,"). Guests get ",-100,".
                if (isLoginbool())
                    return "," + CurrentUserRole + ",";
                else
                    return ",-100,";

            }
            catch
            {
                return null;
            }
        }

        public string MyUser_Name
        {
            get
            {
                try
                {
                    return Unprotect("MyUser_EsName", Request.Cookies["MyUser_EsName"].Value);
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                Response.Cookies["MyUser_EsName"].Value = Protect("MyUser_EsName", value);
                Response.Cookies["MyUser_EsName"].Expires = System.DateTime.Now.AddYears(30);
                Request.Cookies.Set(Response.Cookies["MyUser_EsName"]);
            }
        }
        public string CurrentLangAdmin
        {
            get
            {
                try
                {
                    return Request.Cookies["Current_LaAdmin"].Value;
                }
                catch
                {
                    return null;
                }
            }

            set
            {
                Response.Cookies["Current_LaAdmin"].Value = value;
                Response.Cookies["Current_LaAdmin"].Expires = System.DateTime.Now.AddYears(30);
                Request.Cookies.Set(Response.Cookies["Current_LaAdmin"]);
            }
        }

        Account AccClass = new Account();
        /// <summary>
        /// Clears all five cookies, the guest id and the admin language included.
        /// </summary>
        public void RemoveCookies()
        {
            // An expiry in the past makes the browser delete the cookie. The indexer adds the
            // cookie to the response when it is not there yet.
            Response.Cookies["Current_EUser"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["Current_UnknownUser"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["MyUser_EsName"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["Current_LaAdmin"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["Current_EUserRole"].Expires = System.DateTime.Now.AddDays(-30);
        }
        /// <summary>
        /// Signing out clears only the member's three cookies, keeping the guest id and the admin
        /// language.
        /// </summary>
        public void RemoveCookies_LogOut()
        {
            Response.Cookies["Current_EUser"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["MyUser_EsName"].Expires = System.DateTime.Now.AddDays(-30);
            Response.Cookies["Current_EUserRole"].Expires = System.DateTime.Now.AddDays(-30);
        }
        public bool isLoginbool()
        {
            // Signed in means an id cookie that decodes; the account is not looked up again.
            if (CurrentUserID != null)
                return true;
            else
                return false;
        }
        public int isLoginint()
        {
            if (CurrentUserID != null)
                return 1;
            else
                return 0;
        }




        #region RAD

        public bool CheckLoginRAD(string username, string password)
        {
            // A null or empty result means rejection, and no cookie is written. On success all
            // three cookies come from the first row only.
            DataTable p = AccClass.CheckUserLogin(username, password);

            if (p == null || p.Rows.Count == 0)
            {
                return false;
            }
            //اگر نام کاربری و رمز عبور تایید شده باشه مقدار زیر در مورد کاربر در کوکی ذخیره می شود
            else
            {
                //مشخصات کاربر
                CurrentUserID = p.Rows[0]["AccountID"].ToString();
                MyUser_Name = p.Rows[0]["UserName"].ToString();

                //این مقدار نشان دهنده سطح دسترسی کاربر می باشد
                //این مقدار برای مشخص کردن سطح دسترسی بوسیله تابع 
                //مربوطه استفاده می گردد
                CurrentUserRole = p.Rows[0]["Role"].ToString();
                return true;
            }

        }

        #region [ meta tags ]

        public void MetaDateTimeNow()
        {
            HtmlMeta _htmlmetatag = new HtmlMeta();
            // Page.Header is null unless the page has a head with runat="server", and Controls.Add
            // then throws.
            HtmlHead _header = this.Page.Header;

            _htmlmetatag.Name = "date";
            _htmlmetatag.Content = System.DateTime.Now.ToShortDateString();
            _htmlmetatag.Scheme = "MM/DD/YYYY";

            // Each call adds another tag, so calling twice writes the tag twice.
            _header.Controls.Add(_htmlmetatag);
        }
        
        public void MetaRobots()
        {
            HtmlMeta _htmlmetatag = new HtmlMeta();
            HtmlHead _header = this.Page.Header;

            _htmlmetatag.Name = "robots";
            _htmlmetatag.Content = "all";

            _header.Controls.Add(_htmlmetatag);
        }
        public void MetaCustomDescription(string StrDesc)
        {
            HtmlMeta _htmlmetatag = new HtmlMeta();
            HtmlHead _header = this.Page.Header;

            _htmlmetatag.Name = "description";
            _htmlmetatag.Content = StrDesc;

            _header.Controls.Add(_htmlmetatag);
        }
        public void MetaCustomKeywords(string Strkeywords)
        {
            HtmlMeta _htmlmetatag = new HtmlMeta();
            HtmlHead _header = this.Page.Header;

            _htmlmetatag.Name = "Keywords";
            _htmlmetatag.Content = Strkeywords;

            _header.Controls.Add(_htmlmetatag);
        }

        #endregion
        #endregion
    }

}
