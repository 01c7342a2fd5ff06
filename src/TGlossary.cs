using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    public class TGlossary
    {
        #region Enitity Items
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();
        #endregion Enitity Items

        /// <summary>
        /// گرفتن اطلاعات با گروه خاصی
        /// OperationType=6 
        /// گروه  c=واژه نامه انگلیسی
        /// گروه e=واژه نامه خارجی
        /// </summary>
        public DataTable GetAllDataByGroup(char group,int Lang)
        {
            // The group is a single char sent as SqlDbType.Char. The summary lists 'c' and 'e',
            // and nothing here rejects other values.
            SqlParameter[] sqlParam = new SqlParameter[3];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6, null);
            sqlParam[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParam[2] = dal.MakeParam("@GroupName", SqlDbType.Char, group, null);
            return dal.ExecSpDt("SP_TGlossary", sqlParam);
        }
        //*************************************************
        /// <summary>
        /// ثبت اطلاعات جدید
        /// OperationType=1 
        /// گروه  c=واژه نامه انگلیسی
        /// گروه e=واژه نامه خارجی
        /// </summary>
        public void InsertNew(int Lang, string Name, string Description,char group)
        {
            // Shares OperationType 1 with UpdateById. The absence of @Id is the only difference in
            // what is sent.
            SqlParameter[] sqlParam = new SqlParameter[5];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sqlParam[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParam[2] = dal.MakeParam("@Name", SqlDbType.NVarChar, Name, null);
            // Description goes as NText, so its length is not bounded by an NVarChar size here.
            sqlParam[3] = dal.MakeParam("@Description", SqlDbType.NText, Description, null);
            sqlParam[4] = dal.MakeParam("@GroupName", SqlDbType.Char, group, null);
            dal.ExecSp("SP_TGlossary", sqlParam);
        }
        //*************************************************
        /// <summary>
        /// حذف اطلاعات با آی دی
        /// OperationType=2 
        /// </summary>
        public void DeleteById(int Id)
        {
            // Deletes by Id alone, with no shop or language sent.
            SqlParameter[] sqlParam = new SqlParameter[2];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2, null);
            sqlParam[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TGlossary", sqlParam);
        }
        //*************************************************
        /// <summary>
        /// گرفتن اطلاعات با آی دی
        /// OperationType=3
        /// </summary>
        public DataTable SelectById(int Id)
        {
            SqlParameter[] sqlParam = new SqlParameter[2];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3, null);
            sqlParam[1] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            return dal.ExecSpDt("SP_TGlossary", sqlParam);
        }
        //*************************************************
        /// <summary>
        /// تغییر اطلاعات با آی دی
        /// OperationType=1
        /// </summary>
        public void UpdateById(int Id,int Lang, string Name, string Description,char group)
        {
            // Same OperationType and parameters as InsertNew plus @Id, so any change to that
            // branch of the procedure affects both methods.
            SqlParameter[] sqlParam = new SqlParameter[6];
            sqlParam[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1, null);
            sqlParam[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang, null);
            sqlParam[2] = dal.MakeParam("@Name", SqlDbType.NVarChar, Name, null);
            sqlParam[3] = dal.MakeParam("@Description", SqlDbType.NText, Description, null);
            sqlParam[4] = dal.MakeParam("@GroupName", SqlDbType.Char, group, null);
            sqlParam[5] = dal.MakeParam("@Id", SqlDbType.Int, Id, null);
            dal.ExecSp("SP_TGlossary", sqlParam);
        }

    }
}
