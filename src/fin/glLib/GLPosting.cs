/*
 * Runs three statements on the finance connection: read the approval flag, sum the lines, then
 * mark the header posted. Each statement is keyed by branch, source and trimmed document number.
 * The first check that fails stops the run and leaves its message in errMsg.
 */
using System;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.glLib
{
    /// <summary>
    /// Posts a saved GL journal: it has to be there, approved, and its lines have to sum to zero.
    /// </summary>
    public class GLPosting
    {
        private const string DocKey = " WHERE branch = @p0 AND source = @p1 AND doc_no = @p2";

        public string errMsg = "";

        public bool Start(string branch, string source, string docNo)
        {
            object approved = null;
            if (!sqlFinance.ExecuteScalar("SELECT approved FROM GLHdr" + DocKey, ref approved, branch, source.Trim(), docNo.Trim()))
                return this.Fail(sqlFinance.GetErrorMsg);
            // ExecuteScalar gives null when no header row matches.
            if (approved == null)
                return this.Fail("Journal not found!");
            // A NULL approved column comes back as DBNull, so it counts as not approved.
            if (!(approved is bool && (bool)approved))
                return this.Fail("Journal not yet approved!");

            object total = null;
            // COALESCE makes a journal with no lines sum to 0, so it passes the balance check.
            if (!sqlFinance.ExecuteScalar("SELECT COALESCE(SUM(amount), 0) FROM GLItm" + DocKey, ref total, branch, source.Trim(), docNo.Trim()))
                return this.Fail(sqlFinance.GetErrorMsg);
            // Amounts are signed: lines of 100 and -100 sum to 0 and pass, while 100 and -90 leave
            // 10 and fail.
            if (Convert.ToDecimal(total) != 0)
                return this.Fail("Journal lines do not balance!");

            if (!sqlFinance.ExecuteNonQuery("UPDATE GLHdr SET posted = TRUE, posted_by = @p3, posted_date = now()" + DocKey,
                                            branch, source.Trim(), docNo.Trim(), Profile.pUser))
                return this.Fail(sqlFinance.GetErrorMsg);
            return true;
        }

        private bool Fail(string msg)
        {
            this.errMsg = msg;
            return false;
        }
    }
}
