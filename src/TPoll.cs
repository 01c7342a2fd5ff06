/*
 * Wraps one stored procedure, SP_TPoll, for creating, reading, updating and deleting polls. Every
 * method builds a SqlParameter array through the dal helper and sends it with a numeric
 * @OperationType value. Read methods and the delete call return the DataTable from ExecSpDt, and
 * the other writes use ExecSp and return nothing. Where a shop ID is sent, it comes from
 * GeneralFunc.GetShopID() at call time, so results follow whichever shop that helper reports.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Data.SqlClient;


namespace RAD
{
    public class TPoll
    {
        /// <summary>
        /// Data-access helper shared by every method; it builds each parameter through MakeParam
        /// and runs SP_TPoll, so all database traffic in this class goes through this one instance.
        /// </summary>
        BaseDAL dal = new BaseDAL();
        DataTable dt = new DataTable();
        /// <summary>
        /// Gives the shop ID that scopes the home, per-language and insert/update calls; the value
        /// is read again on every call and is never cached here.
        /// </summary>
        Generals GeneralFunc = new Generals();


        public TPoll()
        {

        }

        /// <summary>
        /// Reads polls for the home page: the current shop, the given language and operation 7,
        /// with the current time as the cutoff.
        /// </summary>
        public DataTable GetPoll_Home(int Lang)
        {
            SqlParameter[] Param = new SqlParameter[4];
            Param[0] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            // DateTime.Now is taken when the method runs and uses the server's local clock, so the
            // same call can return different rows as time passes.
            Param[1] = dal.MakeParam("@DateTo", SqlDbType.DateTime, System.DateTime.Now, null);
            Param[2] = dal.MakeParam("@OperationType", SqlDbType.Int, 7, null);
            Param[3] = dal.MakeParam("@lang", SqlDbType.Int, Lang, null);

            DataTable result = dal.ExecSpDt("SP_TPoll", Param);

            return result;
        }
        /// <summary>
        /// Fetches one poll by its ID with operation 3; no shop or language is sent, so only the ID
        /// selects the rows.
        /// </summary>
        public DataTable GetPoll_ByPollID(int PollID)
        {

            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID, null);
            Param[1] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);

            DataTable result = dal.ExecSpDt("SP_TPoll", Param);

            return result;
        }
        /// <summary>
        /// Lists the current shop's polls for one language through operation 8, with no date
        /// filter, unlike GetPoll_Home.
        /// </summary>
        public DataTable GetPoll_AllDatabyLnaguage(int Lang)
        {

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[1] = dal.MakeParam("@OperationType", SqlDbType.Int, 8, null);
            Param[2] = dal.MakeParam("@lang", SqlDbType.Int, Lang, null);

            DataTable result = dal.ExecSpDt("SP_TPoll", Param);

            return result;
        }
        /// <summary>
        /// Sends operation 2 for the given poll ID and still reads a table back, so callers get
        /// whatever rows the procedure returns after the call.
        /// </summary>
        public DataTable DeletePoll_ByPollID(int PollID)
        {


            SqlParameter[] Param = new SqlParameter[2];
            Param[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID, null);
            Param[1] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);

            DataTable result = dal.ExecSpDt("SP_TPoll", Param);

            return result;
        }
        /// <summary>
        /// Flips a poll between two states from the caller's view of its current status; the caller
        /// must pass the status it last read, or the flip goes the wrong way.
        /// </summary>
        public void Update_PollStatus(int PollID, int currentStatus)
        {

            // Any status other than 0 maps to 0, so 0 gives 1, 1 gives 0, and an unexpected value
            // such as 2 also gives 0 rather than failing.
            int newStatus = 0;
            if (currentStatus == 0)
                newStatus = 1;

            SqlParameter[] Param = new SqlParameter[3];
            Param[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID, null);
            Param[1] = dal.MakeParam("@PollStatus", SqlDbType.Int, newStatus, null);
            Param[2] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);

            dal.ExecSp("SP_TPoll", Param);
        }
        public void Update_PollVoting(int id, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10)
        {
            // The array size must equal the number of filled slots (two fixed parameters plus ten
            // counts here); an unfilled slot would reach ExecSp as null.
            SqlParameter[] Param = new SqlParameter[12];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 9, null);
            Param[1] = dal.MakeParam("@PollID", SqlDbType.Int, id, null);
            Param[2] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1, null);
            Param[3] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2, null);
            Param[4] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3, null);
            Param[5] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4, null);
            Param[6] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5, null);
            Param[7] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6, null);
            Param[8] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7, null);
            Param[9] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8, null);
            Param[10] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9, null);
            Param[11] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10, null);

            dal.ExecSp("SP_TPoll", Param);
        }
        /// <summary>
        /// Creates a poll through operation 1 with its title, status, date range, question, ten
        /// answer texts, ten starting counts, language, user and message.
        /// </summary>
        public void Insert_PollItems(string PollTitle, int PollStatus, DateTime DateFrom, DateTime DateTo, string Question, string Answer1, string Answer2, string Answer3, string Answer4, string Answer5, string Answer6, string Answer7, string Answer8, string Answer9, string Answer10, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10, int lang, int ShopID, int UserID, string PollMessage)
        {
            // Thirty slots: nine header fields, ten answers, ten counts and the message; adding a
            // parameter means enlarging this size and keeping the indices contiguous.
            SqlParameter[] Param = new SqlParameter[30];
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, lang, null);
            // The shop ID comes from GeneralFunc.GetShopID(), not from the ShopID argument, so the
            // argument does not change which shop the row is written for.
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@UserID", SqlDbType.Int, UserID, null);
            Param[4] = dal.MakeParam("@PollTitle", SqlDbType.NVarChar, PollTitle, null);
            Param[5] = dal.MakeParam("@PollStatus", SqlDbType.Int, PollStatus, null);
            Param[6] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, DateFrom, null);
            Param[7] = dal.MakeParam("@DateTo", SqlDbType.DateTime, DateTo, null);
            Param[8] = dal.MakeParam("@Question", SqlDbType.NVarChar, Question, null);

            Param[9] = dal.MakeParam("@Answer1", SqlDbType.NVarChar, Answer1, null);
            Param[10] = dal.MakeParam("@Answer2", SqlDbType.NVarChar, Answer2, null);
            Param[11] = dal.MakeParam("@Answer3", SqlDbType.NVarChar, Answer3, null);
            Param[12] = dal.MakeParam("@Answer4", SqlDbType.NVarChar, Answer4, null);
            Param[13] = dal.MakeParam("@Answer5", SqlDbType.NVarChar, Answer5, null);
            Param[14] = dal.MakeParam("@Answer6", SqlDbType.NVarChar, Answer6, null);
            Param[15] = dal.MakeParam("@Answer7", SqlDbType.NVarChar, Answer7, null);
            Param[16] = dal.MakeParam("@Answer8", SqlDbType.NVarChar, Answer8, null);
            Param[17] = dal.MakeParam("@Answer9", SqlDbType.NVarChar, Answer9, null);
            Param[18] = dal.MakeParam("@Answer10", SqlDbType.NVarChar, Answer10, null);

            // Counts follow the answers in the same order, so CountAnswer1 pairs with Answer1, and
            // so on up to CountAnswer10.
            Param[19] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1, null);
            Param[20] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2, null);
            Param[21] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3, null);
            Param[22] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4, null);
            Param[23] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5, null);
            Param[24] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6, null);
            Param[25] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7, null);
            Param[26] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8, null);
            Param[27] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9, null);
            Param[28] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10, null);

            Param[29] = dal.MakeParam("@PollMessage", SqlDbType.NVarChar, PollMessage, null);

            dal.ExecSp("SP_TPoll", Param);
        }
        public void Update_PollItems(string PollTitle, int PollStatus, DateTime DateFrom, DateTime DateTo, string Question, string Answer1, string Answer2, string Answer3, string Answer4, string Answer5, string Answer6, string Answer7, string Answer8, string Answer9, string Answer10, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10, int lang, int ShopID, int UserID, string PollMessage, int PollID)
        {
            SqlParameter[] Param = new SqlParameter[31];
            // OperationType here is 1, the same value Insert_PollItems sends; the call differs
            // from an insert only by the extra @PollID parameter.
            Param[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            Param[1] = dal.MakeParam("@Lang", SqlDbType.Int, lang, null);
            // As in the insert, the shop is taken from GeneralFunc.GetShopID(), and the ShopID
            // argument is not sent.
            Param[2] = dal.MakeParam("@ShopID", SqlDbType.Int, GeneralFunc.GetShopID(), null);
            Param[3] = dal.MakeParam("@UserID", SqlDbType.Int, UserID, null);
            Param[4] = dal.MakeParam("@PollTitle", SqlDbType.NVarChar, PollTitle, null);
            Param[5] = dal.MakeParam("@PollStatus", SqlDbType.Int, PollStatus, null);
            Param[6] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, DateFrom, null);
            Param[7] = dal.MakeParam("@DateTo", SqlDbType.DateTime, DateTo, null);
            Param[8] = dal.MakeParam("@Question", SqlDbType.NVarChar, Question, null);

            Param[9] = dal.MakeParam("@Answer1", SqlDbType.NVarChar, Answer1, null);
            Param[10] = dal.MakeParam("@Answer2", SqlDbType.NVarChar, Answer2, null);
            Param[11] = dal.MakeParam("@Answer3", SqlDbType.NVarChar, Answer3, null);
            Param[12] = dal.MakeParam("@Answer4", SqlDbType.NVarChar, Answer4, null);
            Param[13] = dal.MakeParam("@Answer5", SqlDbType.NVarChar, Answer5, null);
            Param[14] = dal.MakeParam("@Answer6", SqlDbType.NVarChar, Answer6, null);
            Param[15] = dal.MakeParam("@Answer7", SqlDbType.NVarChar, Answer7, null);
            Param[16] = dal.MakeParam("@Answer8", SqlDbType.NVarChar, Answer8, null);
            Param[17] = dal.MakeParam("@Answer9", SqlDbType.NVarChar, Answer9, null);
            Param[18] = dal.MakeParam("@Answer10", SqlDbType.NVarChar, Answer10, null);

            Param[19] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1, null);
            Param[20] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2, null);
            Param[21] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3, null);
            Param[22] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4, null);
            Param[23] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5, null);
            Param[24] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6, null);
            Param[25] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7, null);
            Param[26] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8, null);
            Param[27] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9, null);
            Param[28] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10, null);

            Param[29] = dal.MakeParam("@PollMessage", SqlDbType.NVarChar, PollMessage, null);

            // The poll ID takes the thirty-first slot, so the array is one larger than the
            // insert's; the two methods stay aligned for indices 0 to 29.
            Param[30] = dal.MakeParam("@PollID", SqlDbType.Int, PollID, null);


            dal.ExecSp("SP_TPoll", Param);
        }

    }
}
