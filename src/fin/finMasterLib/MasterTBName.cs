/*
 * Names the master-data tables in the shared DataSet, so that loaders and readers use the same
 * keys.
 */
namespace ra.ce.fin.finMasterLib
{
    public static class MasterTBName
    {
        public const string Bank = "Bank";
        public const string BankDetail = "BankDetail";
        public const string Source = "Source";
        public const string sourceAutoNo = "SourceAutoNo";
    }
}
