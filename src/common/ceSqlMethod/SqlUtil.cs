using System;
using System.Data;
using ra.ce.fin.finMasterLib;

namespace ra.ce.common.ceSqlMethod
{
    /// <summary>
    /// Document numbers, period close and approval. The running numbers come from the Source rows
    /// that MasterOpenTb.Source loads into MasterAdapter.ds.
    /// </summary>
    public static class SqlUtil
    {
        public static string sErrMsg = "";

        //The source's next running number, without taking it
        public static bool GetNewDocNo(ref string docNo, string source)
        {
            DataRow row = SourceRow(Profile.pBranch, source);
            if (row == null)
            {
                sErrMsg = "Source " + source + " not found!";
                return false;
            }
            docNo = (LastNo(row) + 1).ToString();
            return true;
        }

        /// <summary>
        /// A number already saved in the module's journal header table is kept (mainRecExist). A new
        /// journal takes the source's next running number, advanced in MasterAdapter.ds so that it is
        /// written with the journal; mainRecExist tells whether that is the number asked for. An
        /// unknown source gives newDocNo "". False only when the look-up fails.
        /// </summary>
        public static bool ChkDocNoPrimary(string branch, string source, string docNo, string subKey, string module, ref string newDocNo, ref bool mainRecExist)
        {
            object count = null;
            if (!sqlFinance.ExecuteScalar("SELECT count(*) FROM " + module + "Hdr WHERE branch = @p0 AND source = @p1 AND doc_no = @p2",
                                          ref count, branch, source.Trim(), docNo.Trim()))
            {
                sErrMsg = sqlFinance.GetErrorMsg;
                return false;
            }

            if (Convert.ToInt64(count) > 0)
            {
                newDocNo = docNo;
                mainRecExist = true;
                return true;
            }

            DataRow row = SourceRow(branch, source);
            if (row == null)
            {
                newDocNo = "";
                mainRecExist = false;
                return true;
            }

            row["last_no"] = LastNo(row) + 1;
            newDocNo = row["last_no"].ToString();
            mainRecExist = newDocNo == docNo.Trim();
            return true;
        }

        //True, with sErrMsg saying so, when the date is on or before the module's closing date
        public static bool IsPeriodClose(string module, DateTime date)
        {
            object closeDate = null;
            if (!sqlFinance.ExecuteScalar("SELECT max(close_date) FROM PeriodClose WHERE branch = @p0 AND module_id = @p1",
                                          ref closeDate, Profile.pBranch, module))
            {
                sErrMsg = sqlFinance.GetErrorMsg;
                return true;
            }

            if (closeDate is DateTime && date.Date <= (DateTime)closeDate)
            {
                sErrMsg = "Period closed! " + module + " is closed up to " + ((DateTime)closeDate).ToString("dd/MM/yyyy") + ".";
                return true;
            }
            return false;
        }

        public static bool SourceNeedApproved(string source)
        {
            DataRow row = SourceRow(Profile.pBranch, source);
            return row != null && row["need_approved"] is bool && (bool)row["need_approved"];
        }

        //The number last written to the database, so that a declined or failed save takes none
        private static int LastNo(DataRow row)
        {
            return Convert.ToInt32(row["last_no", row.HasVersion(DataRowVersion.Original) ? DataRowVersion.Original : DataRowVersion.Current]);
        }

        private static DataRow SourceRow(string branch, string source)
        {
            if (!MasterAdapter.ds.Tables.Contains(MasterTBName.Source))
                return null;

            foreach (DataRow row in MasterAdapter.ds.Tables[MasterTBName.Source].Rows)
            {
                if (row["branch"].ToString() == branch && row["code"].ToString().Trim() == source.Trim())
                    return row;
            }
            return null;
        }
    }
}
