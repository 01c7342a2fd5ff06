/*
 * Wraps the SP_Poll stored procedure for polls, picking the action through an @OperationType code:
 * 1 for insert and full update, 2 delete, 3 read by id, 6 status change, 7 home-page poll, 8 vote
 * counts. Reads return the DataTable from BaseDAL.ExecSpDt, and most writes use ExecSp and return
 * nothing. Poll ids, language and dates come from callers, while insert and full update take the
 * shop id from Generals.GetShopID(). Update_PollStatus turns the current status into its opposite
 * before sending it, so callers pass the status the poll has now, not the target.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>
    /// Summary description for Poll
    /// </summary>
    /// 
    public class Poll		//Get
    {
        /// <summary>
        /// Shared helper that builds each SqlParameter and runs the procedure.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();

        // Shop --------------- Start
        Generals GeneralFunc = new Generals();
        //Shop --------------- End
        public DataTable GetPoll_Home(int ShopID, DateTime Today, int Lang)
        {
            DataTable dt = null;

            // Operation 7 with the caller's shop id, the given day as @DateTo and the language;
            // which poll counts as current for that day is decided by the procedure.
            SqlParameter[] paras = new SqlParameter[4];
            paras[0] = dal.MakeParam("@ShopID", SqlDbType.Int, ShopID);
            // Bound as SqlDbType.DateTime, so the time part of the value is sent as well.
            paras[1] = dal.MakeParam("@DateTo", SqlDbType.DateTime, Today);
            paras[2] = dal.MakeParam("@OperationType", SqlDbType.Int, 7);
            paras[3] = dal.MakeParam("@lang", SqlDbType.Int, Lang);//Localization
            dt = dal.ExecSpDt("SP_Poll", paras);

            return dt;
        }
        /// <summary>
        /// Operation 3 reads one poll by id with no shop filter; pollchart reads the Question,
        /// Answer1 to Answer10 and CountAnswer1 to CountAnswer10 columns from the row it returns.
        /// </summary>
        public DataTable GetPoll_ByPollID(int PollID)
        {
            DataTable dt = null;

            SqlParameter[] paras = new SqlParameter[2];

            paras[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID);
            paras[1] = dal.MakeParam("@OperationType", SqlDbType.Int, 3);

            dt = dal.ExecSpDt("SP_Poll", paras);

            return dt;
        }
        /// <summary>
        /// Deletes through ExecSpDt with operation 2, so it returns a DataTable of any rows the
        /// procedure selects, unlike the other writes, which return nothing.
        /// </summary>
        public DataTable DeletePoll_ByPollID(int PollID)
        {
            DataTable dt = null;

            SqlParameter[] paras = new SqlParameter[2];

            paras[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID);
            paras[1] = dal.MakeParam("@OperationType", SqlDbType.Int, 2);

            dt = dal.ExecSpDt("SP_Poll", paras);

            return dt;
        }


        /// <summary>
        /// Flips between two states: a currentStatus of 0 sends 1, and any other value sends 0, so
        /// 1 becomes 0 and 5 also becomes 0.
        /// </summary>
        public void Update_PollStatus(int PollID, int currentStatus)
        {
            int status = 0;
            // The comparison runs while status still holds 0, which is what makes only a current 0
            // turn into 1.
            if (currentStatus == status) status = 1;

            SqlParameter[] paras = new SqlParameter[3];

            paras[0] = dal.MakeParam("@PollID", SqlDbType.Int, PollID);
            // The computed status, not currentStatus, is the value sent.
            paras[1] = dal.MakeParam("@PollStatus", SqlDbType.Int, status);
            // Operation 6 carries only the id and the new status.
            paras[2] = dal.MakeParam("@OperationType", SqlDbType.Int, 6);

            dal.ExecSp("SP_Poll", paras);
        }


        /// <summary>
        /// Operation 8 sends the poll id and all ten counts on every call, so a caller changing one
        /// answer's votes must still supply the other nine values.
        /// </summary>
        public void Update_PollVoting(int id, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10)
        {
            SqlParameter[] paras = new SqlParameter[12];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 8);
            paras[1] = dal.MakeParam("@PollID", SqlDbType.Int, id);
            // The counts follow answer order, with the count for answer n at index n+1.
            paras[2] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1);
            paras[3] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2);
            paras[4] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3);
            paras[5] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4);
            paras[6] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5);
            paras[7] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6);
            paras[8] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7);
            paras[9] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8);
            paras[10] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9);
            paras[11] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10);

            dal.ExecSp("SP_Poll", paras);
        }

        /// <summary>
        /// Operation 1 with thirty parameters: language, shop from GetShopID, user, title, status,
        /// date range, question, ten answers, ten counts and message. An empty answer text or a
        /// zero count later makes pollchart leave that slot out of the chart.
        /// </summary>
        public void Insert_PollItems(string PollTitle, int PollStatus, DateTime DateFrom, DateTime DateTo, string Question, string Answer1, string Answer2, string Answer3, string Answer4, string Answer5, string Answer6, string Answer7, string Answer8, string Answer9, string Answer10, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10, int lang, int ShopID, int UserID, string PollMessage)
        {
            // Adding a parameter means enlarging this array, or the new index throws
            // IndexOutOfRangeException.
            SqlParameter[] paras = new SqlParameter[30];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            paras[1] = dal.MakeParam("@Lang", SqlDbType.Int, lang);
            paras[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            paras[3] = dal.MakeParam("@UserID", SqlDbType.Int, UserID);
            paras[4] = dal.MakeParam("@PollTitle", SqlDbType.NVarChar, PollTitle);
            paras[5] = dal.MakeParam("@PollStatus", SqlDbType.Int, PollStatus);
            paras[6] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, DateFrom);
            paras[7] = dal.MakeParam("@DateTo", SqlDbType.DateTime, DateTo);
            paras[8] = dal.MakeParam("@Question", SqlDbType.NVarChar, Question);
            // Answers occupy indices 9 to 18 and their counts 19 to 28, so answer n sits at 8+n
            // and its count at 18+n; for example, Answer3 is at 11 and CountAnswer3 at 21.
            paras[9] = dal.MakeParam("@Answer1", SqlDbType.NVarChar, Answer1);
            paras[10] = dal.MakeParam("@Answer2", SqlDbType.NVarChar, Answer2);
            paras[11] = dal.MakeParam("@Answer3", SqlDbType.NVarChar, Answer3);
            paras[12] = dal.MakeParam("@Answer4", SqlDbType.NVarChar, Answer4);
            paras[13] = dal.MakeParam("@Answer5", SqlDbType.NVarChar, Answer5);
            paras[14] = dal.MakeParam("@Answer6", SqlDbType.NVarChar, Answer6);
            paras[15] = dal.MakeParam("@Answer7", SqlDbType.NVarChar, Answer7);
            paras[16] = dal.MakeParam("@Answer8", SqlDbType.NVarChar, Answer8);
            paras[17] = dal.MakeParam("@Answer9", SqlDbType.NVarChar, Answer9);
            paras[18] = dal.MakeParam("@Answer10", SqlDbType.NVarChar, Answer10);
            paras[19] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1);
            paras[20] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2);
            paras[21] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3);
            paras[22] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4);
            paras[23] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5);
            paras[24] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6);
            paras[25] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7);
            paras[26] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8);
            paras[27] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9);
            paras[28] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10);
            paras[29] = dal.MakeParam("@PollMessage", SqlDbType.NVarChar, PollMessage);

            dal.ExecSp("SP_Poll", paras);
        }

        public void Update_PollItems(string PollTitle, int PollStatus, DateTime DateFrom, DateTime DateTo, string Question, string Answer1, string Answer2, string Answer3, string Answer4, string Answer5, string Answer6, string Answer7, string Answer8, string Answer9, string Answer10, int CountAnswer1, int CountAnswer2, int CountAnswer3, int CountAnswer4, int CountAnswer5, int CountAnswer6, int CountAnswer7, int CountAnswer8, int CountAnswer9, int CountAnswer10, int lang, int ShopID, int UserID, string PollMessage, int PollID)
        {
            // Length 31, one more than the insert, to hold @PollID.
            SqlParameter[] paras = new SqlParameter[31];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            paras[1] = dal.MakeParam("@Lang", SqlDbType.Int, lang);
            paras[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            paras[3] = dal.MakeParam("@UserID", SqlDbType.Int, UserID);
            paras[4] = dal.MakeParam("@PollTitle", SqlDbType.NVarChar, PollTitle);
            paras[5] = dal.MakeParam("@PollStatus", SqlDbType.Int, PollStatus);
            paras[6] = dal.MakeParam("@DateFrom", SqlDbType.DateTime, DateFrom);
            paras[7] = dal.MakeParam("@DateTo", SqlDbType.DateTime, DateTo);
            paras[8] = dal.MakeParam("@Question", SqlDbType.NVarChar, Question);
            paras[9] = dal.MakeParam("@Answer1", SqlDbType.NVarChar, Answer1);
            paras[10] = dal.MakeParam("@Answer2", SqlDbType.NVarChar, Answer2);
            paras[11] = dal.MakeParam("@Answer3", SqlDbType.NVarChar, Answer3);
            paras[12] = dal.MakeParam("@Answer4", SqlDbType.NVarChar, Answer4);
            paras[13] = dal.MakeParam("@Answer5", SqlDbType.NVarChar, Answer5);
            paras[14] = dal.MakeParam("@Answer6", SqlDbType.NVarChar, Answer6);
            paras[15] = dal.MakeParam("@Answer7", SqlDbType.NVarChar, Answer7);
            paras[16] = dal.MakeParam("@Answer8", SqlDbType.NVarChar, Answer8);
            paras[17] = dal.MakeParam("@Answer9", SqlDbType.NVarChar, Answer9);
            paras[18] = dal.MakeParam("@Answer10", SqlDbType.NVarChar, Answer10);
            paras[19] = dal.MakeParam("@CountAnswer1", SqlDbType.Int, CountAnswer1);
            paras[20] = dal.MakeParam("@CountAnswer2", SqlDbType.Int, CountAnswer2);
            paras[21] = dal.MakeParam("@CountAnswer3", SqlDbType.Int, CountAnswer3);
            paras[22] = dal.MakeParam("@CountAnswer4", SqlDbType.Int, CountAnswer4);
            paras[23] = dal.MakeParam("@CountAnswer5", SqlDbType.Int, CountAnswer5);
            paras[24] = dal.MakeParam("@CountAnswer6", SqlDbType.Int, CountAnswer6);
            paras[25] = dal.MakeParam("@CountAnswer7", SqlDbType.Int, CountAnswer7);
            paras[26] = dal.MakeParam("@CountAnswer8", SqlDbType.Int, CountAnswer8);
            paras[27] = dal.MakeParam("@CountAnswer9", SqlDbType.Int, CountAnswer9);
            paras[28] = dal.MakeParam("@CountAnswer10", SqlDbType.Int, CountAnswer10);
            paras[29] = dal.MakeParam("@PollMessage", SqlDbType.NVarChar, PollMessage);
            paras[30] = dal.MakeParam("@PollID", SqlDbType.Int, PollID);

            dal.ExecSp("SP_Poll", paras);
        }


    }
}
