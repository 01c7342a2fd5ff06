using System;
using RAD;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.IO;

/// <summary>
/// Summary description for TFile
/// </summary>
/// 
namespace RAD
{
    public class TFile
    {
        private BaseDAL dal = new BaseDAL();
        private DataTable dt = new DataTable();
        private Generals GeneralFunc = new Generals();

        /*
         * OperationType:
         * 1.Insert NoImage
         * 2.Delete File
         * 3.Get File By ID
         * 6.GetByProductID
         */

        public DataTable GetByProductID(Int64 PID)
        {
            DataTable local;
            SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,6,null),
                                     dal.MakeParam("@ProductID", System.Data.SqlDbType.BigInt,PID,null)
                                 };

            local = dal.ExecSpDt("SP_TFiles", sqlParam);
            return local;

        }

        public DataTable GetByID(long fileID)
        {
            SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,3,null),
                                     dal.MakeParam("@FileId", System.Data.SqlDbType.BigInt,fileID,null)
                                 };

            return dal.ExecSpDt("SP_TFiles", sqlParam);
        }

        public void Insert_Items(FileUpload fu1, string path, string Version, string FileTitle, string OS,string Type, long ProductID)
        {
            // The name is checked before anything touches disk. A refused name throws
            // ArgumentException, and then nothing is saved or inserted.
            if (!RAD.Dalnetra.UC.settingcms.IsAttachmentFileName(fu1.PostedFile.FileName))
                throw new ArgumentException("This file type is not allowed: " + fu1.PostedFile.FileName);
            // The stored name is the first 7 characters of a new GUID plus the uploaded extension,
            // e.g. "3f2a9c1" + ".pdf" gives "3f2a9c1.pdf". The client's file name is kept only for
            // its extension.
            string filename = Guid.NewGuid().ToString().Substring(0, 7) + Path.GetExtension(fu1.PostedFile.FileName);
            // Integer division by 1000 rounds down. 2,500,000 bytes gives "2500 KB", and anything
            // under 1000 bytes gives "0 KB".
            string fileSize = (fu1.PostedFile.ContentLength / 1000).ToString() + " KB";

            // path and filename are joined by plain concatenation, so path must end with a
            // directory separator. The generated filename is what goes to @FileName, so the row
            // names the file written here.
            fu1.PostedFile.SaveAs(path + filename);

            SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,1,null),
                                     dal.MakeParam("@FileName", System.Data.SqlDbType.NVarChar,filename,null),
                                     dal.MakeParam("@Version", System.Data.SqlDbType.NVarChar,Version,null),
                                     dal.MakeParam("@FileTitle",System.Data.SqlDbType.NVarChar,FileTitle,null),
                                    dal.MakeParam("@OS", System.Data.SqlDbType.NVarChar,OS,null),
                                     dal.MakeParam("@FileSize",System.Data.SqlDbType.NVarChar,fileSize,null),
                                     dal.MakeParam("@ProductID",System.Data.SqlDbType.BigInt,ProductID,null)
                                         , dal.MakeParam("@Type",System.Data.SqlDbType.NVarChar,Type,null),
                                 };

            dal.ExecSp("SP_TFiles", sqlParam);
        }

        public void Update_Items(string Version, string FileTitle, string OS, string Type,long fileID)
        {
            SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,1,null),
                                     dal.MakeParam("@Version", System.Data.SqlDbType.NVarChar,Version,null),
                                     dal.MakeParam("@FileTitle",System.Data.SqlDbType.NVarChar,FileTitle,null),
                                    dal.MakeParam("@OS", System.Data.SqlDbType.NVarChar,OS,null),
                                     dal.MakeParam("@Type",System.Data.SqlDbType.NVarChar,Type,null),
                                     dal.MakeParam("@FileId", System.Data.SqlDbType.BigInt,fileID,null),
                                 };

            dal.ExecSp("SP_TFiles", sqlParam);
        }

        public void DelById(string filePath, long fileID)
        {
            try
            {
                // The file name is read before the row is deleted, because afterwards it can no
                // longer be looked up. An unknown ID throws on Rows[0] and lands in the empty
                // catch with nothing removed.
                string fullFIlePath = filePath + GetByID(fileID).Rows[0]["FileName"].ToString();
                SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,2,null),
                                     dal.MakeParam("@FileId",System.Data.SqlDbType.Int,fileID,null)
                                 };
                dal.ExecSp("SP_TFiles", sqlParam);
                // The disk file is deleted only after the row delete returns. Any exception from
                // either step is caught and dropped, so the method returns normally either way.
                File.Delete(fullFIlePath);
            }
            catch
            {
            }
        }

        public void DelByProductId(long PID)
        {
            SqlParameter[] sqlParam ={ 
                                     dal.MakeParam("@OperationType",System.Data.SqlDbType.Int,2,null),
                                     dal.MakeParam("@ProductID",System.Data.SqlDbType.Int,PID,null),
                                     null
                                 };
            dal.ExecSp("SP_TFiles", sqlParam);
        }
    }
}
