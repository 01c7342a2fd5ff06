/*
 * Wraps account operations for the current shop as calls to one stored procedure, SP_TAccount,
 * with an integer @OperationType choosing what the procedure does. Each method builds a fixed-size
 * SqlParameter array through the shared BaseDAL helper and always adds @ShopID from
 * Generals.GetShopID(), so the shop identity travels with every call. Methods that need data back
 * run ExecSpDt and hand its DataTable to the caller unchanged. Methods with nothing to return run
 * ExecSp. Every method uses its own operation code, and the delegate declared after the class is a
 * separate event signature.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>
    /// Holds no per-user data of its own; the account to act on is always passed in as an argument,
    /// such as AccountID, UserName or eMail.
    /// </summary>
    public class Account
    {
        /// <summary>
        /// Shared helper used by every method, both to build each SqlParameter and to run
        /// SP_TAccount.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        /// <summary>
        /// Supplies the shop ID; GetShopID() is called afresh in every method, so each call uses
        /// whatever value it returns at that moment.
        /// </summary>
        Generals GeneralFunc = new Generals();

        /// <summary>
        /// Sends the e-mail, language and shop under operation 6 and passes the procedure's table
        /// back unchanged, so any check for an unknown address falls to the caller.
        /// </summary>
        public DataTable GetFPass(string eMail, int Lang)
        {
            DataTable dt;
            // The array length equals the number of MakeParam assignments that follow; adding a
            // parameter means growing the array too, or the new assignment throws
            // IndexOutOfRangeException.
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            Param[1] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);

            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        public void UpdateUserLevel(int Level, int AccountID)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            // The level value is sent in the @Bonus parameter, so operation 7 on the procedure
            // side receives the new level under that name.
            Param[1] = dal.MakeParam("@Bonus", SqlDbType.Int, Level, null);
            Param[2] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            // Nothing is returned, so the caller cannot tell from here whether AccountID matched
            // anything.
            dal.ExecSp("SP_TAccount", Param);
        }

        /// <summary>
        /// Sends the full registration set under operation 1 and returns the integer in the first
        /// column of the first result row; for example, a table whose first cell holds 42 yields
        /// 42.
        /// </summary>
        public int InsertUser(
                                string FirstName,
                                string LastName,
                                string UserName,
                                string Password,
                                string Tel,
                                string Mobile,
                                string Address,
                                string eMail,
                                DateTime RegDate,
                                string PersianDate,
                                int Lang,
                                string PostalCode,
                                string Role,
                                string AdminText
                             )
        {
            SqlParameter[] param = new SqlParameter[16];
            param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            param[1] = dal.MakeParam("@FirstName", SqlDbType.NVarChar, FirstName, null);
            param[2] = dal.MakeParam("@LastName", SqlDbType.NVarChar, LastName, null);
            param[3] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            param[4] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            param[5] = dal.MakeParam("@HomeTel", SqlDbType.NVarChar, Tel, null);
            param[6] = dal.MakeParam("@MobilTel", SqlDbType.NVarChar, Mobile, null);
            param[7] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
            param[8] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            param[9] = dal.MakeParam("@RegisterDate", SqlDbType.DateTime, RegDate, null);
            // The Persian-calendar date goes as separate text beside the DateTime in
            // @RegisterDate; nothing here checks that the two describe the same day.
            param[10] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PersianDate, null);
            param[11] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            param[12] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            param[13] = dal.MakeParam("@PostalCode", SqlDbType.NVarChar, PostalCode, null);
            param[14] = dal.MakeParam("@Role", SqlDbType.NVarChar, Role, null);
            // AdminText is the only field sent as NText; the other text fields use NVarChar.
            param[15] = dal.MakeParam("@AdminText", SqlDbType.NText, AdminText, null);
            // Rows[0][0] needs at least one row: an empty table throws IndexOutOfRangeException,
            // and a DBNull cell makes Convert.ToInt32 throw InvalidCastException.
            return Convert.ToInt32(dal.ExecSpDt("SP_TAccount", param).Rows[0][0]);
        }

        /// <summary>
        /// Sends user name and password under operation 9 and returns the procedure's table. The
        /// password travels exactly as given, and the caller decides from the table's contents
        /// whether the login matches.
        /// </summary>
        public DataTable CheckUserLogin(string UserName, string Password)
        {
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            Param[1] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        public DataTable GetUserByID(int AccountID, int Lang)
        {
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            Param[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        /// <summary>
        /// Sends only AccountID and shop under operation 15 and returns the resulting table.
        /// </summary>
        public DataTable GetUserByID(int AccountID)
        {
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 15, null);
            Param[1] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        /// <summary>
        /// Returns the table from operation 8 for the given user name without interpreting it; the
        /// caller judges uniqueness from the rows it gets back.
        /// </summary>
        public DataTable CheckUniqueUserName(string UserName)
        {
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            Param[1] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        /// <summary>
        /// Sends the full editable set, Role and AdminText included, under operation 10.
        /// UpdateSomeUserItems2 sends the same fields minus those two under operation 14.
        /// </summary>
        public void UpdateSomeUserItems(
                                            string FirstName,
                                            string LastName,
                                            string UserName,
                                            string Password,
                                            string Tel,
                                            string Mobile,
                                            string Address,
                                            string eMail,
                                            int AccountID,
                                            string Role,
                                            string PostalCode,
                                            string AdminText
                                         )
        {
            SqlParameter[] Param = new SqlParameter[14];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 10, null);
            Param[1] = dal.MakeParam("@FirstName", SqlDbType.NVarChar, FirstName, null);
            Param[2] = dal.MakeParam("@LastName", SqlDbType.NVarChar, LastName, null);
            Param[3] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            Param[4] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            Param[5] = dal.MakeParam("@HomeTel", SqlDbType.NVarChar, Tel, null);
            Param[6] = dal.MakeParam("@MobilTel", SqlDbType.NVarChar, Mobile, null);
            Param[7] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
            Param[8] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            Param[9] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[10] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            Param[11] = dal.MakeParam("@Role", SqlDbType.NVarChar, Role, null);
            Param[12] = dal.MakeParam("@PostalCode", SqlDbType.NVarChar, PostalCode, null);
            Param[13] = dal.MakeParam("@AdminText", SqlDbType.NText, AdminText, null);
            dal.ExecSp("SP_TAccount", Param);
        }

        /// <summary>
        /// Same field set as UpdateSomeUserItems but without Role and AdminText, under operation 14
        /// with a 12-slot array; nothing is returned.
        /// </summary>
        public void UpdateSomeUserItems2(
                                            string FirstName,
                                            string LastName,
                                            string UserName,
                                            string Password,
                                            string Tel,
                                            string Mobile,
                                            string Address,
                                            string eMail,
                                            int AccountID,
                                            string PostalCode
                                         )
        {
            SqlParameter[] Param = new SqlParameter[12];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 14, null);
            Param[1] = dal.MakeParam("@FirstName", SqlDbType.NVarChar, FirstName, null);
            Param[2] = dal.MakeParam("@LastName", SqlDbType.NVarChar, LastName, null);
            Param[3] = dal.MakeParam("@UserName", SqlDbType.NVarChar, UserName, null);
            Param[4] = dal.MakeParam("@Password", SqlDbType.NVarChar, Password, null);
            Param[5] = dal.MakeParam("@HomeTel", SqlDbType.NVarChar, Tel, null);
            Param[6] = dal.MakeParam("@MobilTel", SqlDbType.NVarChar, Mobile, null);
            Param[7] = dal.MakeParam("@Address", SqlDbType.NVarChar, Address, null);
            Param[8] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            Param[9] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[10] = dal.MakeParam("@AccountID", SqlDbType.Int, AccountID, null);
            Param[11] = dal.MakeParam("@PostalCode", SqlDbType.NVarChar, PostalCode, null);
            dal.ExecSp("SP_TAccount", Param);
        }

        /// <summary>
        /// Returns the table operation 11 yields, with only language and shop as inputs.
        /// </summary>
        public DataTable GetAllUsers(int Lang)
        {
            ///Operation Type =11
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 11, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        /// <summary>
        /// Sends AccountID and shop under operation 12. Nothing is returned, so an AccountID that
        /// matches no row goes unnoticed here.
        /// </summary>
        public void DeleteUser(int Accountid)
        {
            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 12, null);
            Param[1] = dal.MakeParam("@AccountID", SqlDbType.Int, Accountid, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TAccount", Param);
        }

        /// <summary>
        /// Passes both ends of a date range plus a role under operation 13 and returns the table
        /// directly. Nothing here checks that datefrom precedes dateto, or adjusts either to cover
        /// a whole day.
        /// </summary>
        public DataTable GetAccSearchDate(int Lang, DateTime datefrom, DateTime dateto, string Role)
        {
            ///Operation Type =13
            SqlParameter[] Param = new SqlParameter[6];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 13, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, datefrom, null);
            Param[4] = dal.MakeParam("@Dateto", SqlDbType.DateTime, dateto, null);
            Param[5] = dal.MakeParam("@Role", SqlDbType.NVarChar, Role, null);
            return dal.ExecSpDt("SP_TAccount", Param);
        }

        /// <summary>
        /// The search text travels as a parameter value under operation 20; it is never spliced
        /// into SQL text in this method.
        /// </summary>
        public DataTable GetSearchInfo(int Lang, string SearchVal)
        {
            ///Operation Type =20
            DataTable dt;
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 20, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@SearchVal", SqlDbType.NVarChar, SearchVal, null);
            dt = dal.ExecSpDt("SP_TAccount", Param);
            return dt;
        }

        /// <summary>
        /// Returns the table operation 16 yields for a role, language and shop.
        /// </summary>
        public DataTable GetUserEmailByGroupID(int Lang, string Role)
        {
            ///Operation Type =16
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 16, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@Role", SqlDbType.NVarChar, Role, null);
            return dal.ExecSpDt("SP_TAccount", Param);
        }

        /// <summary>
        /// Sends the e-mail, language and shop under operation 17. DeleteUserForNewsLetter sends
        /// the same three values under operation 18.
        /// </summary>
        public void InsertUserForNewsLetter(string eMail, int Lang)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 17, null);
            Param[1] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            Param[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TAccount", Param);
        }

        /// <summary>
        /// Mirrors InsertUserForNewsLetter with operation 18, taking the same e-mail and language
        /// arguments and returning nothing.
        /// </summary>
        public void DeleteUserForNewsLetter(string eMail, int Lang)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 18, null);
            Param[1] = dal.MakeParam("@eMail", SqlDbType.NVarChar, eMail, null);
            Param[2] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            Param[3] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            dal.ExecSp("SP_TAccount", Param);
        }
    }

    /// <summary>
    /// Handler signature taking the sender and a MessageEventArgs; no member of Account raises an
    /// event with it.
    /// </summary>
    public delegate void MessageHanlder(object sender, MessageEventArgs e);
}
