using Npgsql;
using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
    public static class MasterOpenTb
    {
        //The branch's sources, kept with their adapter so that running numbers can be written back
        public static bool Source(string branch)
        {
            MasterAdapter.adSource = new NpgsqlDataAdapter();
            return sqlFinance.OpenTable(MasterTBName.Source, sqlFinance.NewCommand("SELECT * FROM Source WHERE branch = @p0", branch),
                                        MasterAdapter.ds, MasterAdapter.adSource);
        }
    }
}
