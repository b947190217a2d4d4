/*
 * Shares one DataSet and the source adapters across the master-data helpers, so that loaded tables
 * stay in memory between calls.
 */
using System.Data;
using Npgsql;

namespace ra.ce.fin.finMasterLib
{
    public static class MasterAdapter
    {
        public static DataSet ds = new DataSet();
        public static NpgsqlDataAdapter adSource;
        public static NpgsqlDataAdapter adSourceAutoNo;  // nothing here numbers through SourceAutoNo
    }
}
