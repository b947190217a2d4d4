using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
    public static class MasterGetDescr
    {
        //The account's description from the chart of accounts, else the fallback
        public static string Chart(string branch, string code, string fallback)
        {
            object descr = null;
            if (sqlFinance.ExecuteScalar("SELECT descr FROM Chart WHERE branch = @p0 AND code = @p1", ref descr, branch, code) && descr != null && descr != System.DBNull.Value)
                return descr.ToString();
            return fallback;
        }
    }
}
