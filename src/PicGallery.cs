/*
 * Wraps the SP_TGallery stored procedure for gallery pictures, choosing the action through an
 * @OperationType code: 1 for insert and update, 2 and 6 for deletes by id or by group, and 3, 5
 * and 7 for reads. Group-based calls and writes add the current shop id from Generals.GetShopID(),
 * while the by-id calls send only the id. Read methods return the DataTable that BaseDAL.ExecSpDt
 * produces and also keep it in the dt field.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace RAD
{
    /// <summary>
    /// Summary description for PicGallery
    /// </summary>
    public class PicGallery
    {
        /// <summary>
        /// One data access helper per instance, used by every method to build parameters and run
        /// the procedure.
        /// </summary>
        private BaseDAL dal = new BaseDAL();
        /// <summary>
        /// Overwritten by each read method, so it holds the result of the latest read on this
        /// instance.
        /// </summary>
        private DataTable dt = new DataTable();

        // Shop --------------- Start
        Generals GeneralFunc = new Generals();
        // Shop --------------- End

        public DataTable SelByGroupId(string GroupId)
        {
            // Operation 5 lists the pictures of one group within the current shop.
            SqlParameter[] paras = new SqlParameter[3];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 5);
            paras[1] = dal.MakeParam("@GroupId", SqlDbType.NVarChar, GroupId);
            paras[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            dt = dal.ExecSpDt("SP_TGallery", paras);

            return dt;
        }

        /// <summary>
        /// Operation 7 with group, shop and language; returns whatever count rows the procedure
        /// yields for that group.
        /// </summary>
        public DataTable GetCountByGroup(int Lang, string GroupId)
        {
            SqlParameter[] paras = new SqlParameter[4];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 7);
            paras[1] = dal.MakeParam("@GroupId", SqlDbType.NVarChar, GroupId);
            paras[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            paras[3] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            dt = dal.ExecSpDt("SP_TGallery", paras);

            return dt;
        }

        /// <summary>
        /// Operation 3 fetches a single picture by id, with no shop or language filter.
        /// </summary>
        public DataTable SelById(int Id)
        {
            SqlParameter[] paras = new SqlParameter[2];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 3);
            paras[1] = dal.MakeParam("@Id", SqlDbType.Int, Id);
            dt = dal.ExecSpDt("SP_TGallery", paras);

            return dt;
        }

        /// <summary>
        /// Operation 6 with the group and the current shop id; nothing is returned, so the caller
        /// learns nothing about which rows went.
        /// </summary>
        public void DelByGroupId(string GroupId)
        {

            SqlParameter[] paras = new SqlParameter[3];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 6);
            paras[1] = dal.MakeParam("@GroupId", SqlDbType.NVarChar, GroupId);
            paras[2] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());

            dal.ExecSp("SP_TGallery", paras);
        }

        /// <summary>
        /// Operation 2 deletes by id alone, without the shop id.
        /// </summary>
        public void DelById(int Id)
        {

            SqlParameter[] paras = new SqlParameter[2];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 2);
            paras[1] = dal.MakeParam("@Id", SqlDbType.Int, Id);
            dal.ExecSp("SP_TGallery", paras);
        }

        /// <summary>
        /// Sends operation 1 with thirteen parameters. GDate goes as DateTime while PDate is passed
        /// as a string, so any format the procedure expects for it must be prepared by the caller.
        /// </summary>
        public void Insert_NewsItems(string GroupId, string SmallPic, string LargePic, string PicDesc, string PicName, int Lang, String GName, int ShowPlace, System.DateTime GDate, String PDate, int Priority)
        {
            SqlParameter[] paras = new SqlParameter[13];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            paras[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            paras[2] = dal.MakeParam("@GroupId", SqlDbType.NVarChar, GroupId);
            paras[3] = dal.MakeParam("@PicName", SqlDbType.NVarChar, PicName);
            paras[4] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic);
            paras[5] = dal.MakeParam("@PicDesc", SqlDbType.NVarChar, PicDesc);
            paras[6] = dal.MakeParam("@LargePic", SqlDbType.NVarChar, LargePic);
            paras[7] = dal.MakeParam("@GName", SqlDbType.NVarChar, GName);
            paras[8] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            paras[9] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace);
            paras[10] = dal.MakeParam("@GDate", SqlDbType.DateTime, GDate);
            paras[11] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate);
            paras[12] = dal.MakeParam("@Priority", SqlDbType.Int, Priority);

            dal.ExecSp("SP_TGallery", paras);
        }

        public void UpdateItems(string GroupId, string SmallPic, string LargePic, string PicDesc, string PicName, int Lang, string GName, int Id, int ShowPlace, System.DateTime GDate, String PDate, int Priority)
        {
            SqlParameter[] paras = new SqlParameter[14];
            paras[0] = dal.MakeParam("@OperationType", SqlDbType.Int, 1);
            paras[1] = dal.MakeParam("@Lang", SqlDbType.Int, Lang);
            paras[2] = dal.MakeParam("@GroupId", SqlDbType.NVarChar, GroupId);
            paras[3] = dal.MakeParam("@PicName", SqlDbType.NVarChar, PicName);
            paras[4] = dal.MakeParam("@SmallPic", SqlDbType.NVarChar, SmallPic);
            paras[5] = dal.MakeParam("@PicDesc", SqlDbType.NVarChar, PicDesc);
            paras[6] = dal.MakeParam("@LargePic", SqlDbType.NVarChar, LargePic);
            paras[7] = dal.MakeParam("@GName", SqlDbType.NVarChar, GName);
            paras[8] = dal.MakeParam("@Id", SqlDbType.Int, Id);
            paras[9] = dal.MakeParam("@ShopID", SqlDbType.Int, this.GeneralFunc.GetShopID());
            paras[10] = dal.MakeParam("@ShowPlace", SqlDbType.Int, ShowPlace);
            paras[11] = dal.MakeParam("@GDate", SqlDbType.DateTime, GDate);
            paras[12] = dal.MakeParam("@PDate", SqlDbType.NVarChar, PDate);
            paras[13] = dal.MakeParam("@Priority", SqlDbType.Int, Priority);
            dal.ExecSp("SP_TGallery", paras);
        }
    }
}
