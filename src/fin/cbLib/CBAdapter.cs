/*
 * Holds the shared adapters for the bank charges journal's header and line tables. Each Set method
 * replaces its adapter with a new one that has no commands.
 */
using Npgsql;

namespace ra.ce.fin.cbLib
{
    public static class CBAdapter
    {
        public static NpgsqlDataAdapter adCBBankChargesHdr;
        public static NpgsqlDataAdapter adCBBankChargesItm;

        public static void SetCBBankChargesHdr()
        {
            adCBBankChargesHdr = new NpgsqlDataAdapter();
        }

        public static void SetCBBankChargesItm()
        {
            adCBBankChargesItm = new NpgsqlDataAdapter();
        }
    }
}
