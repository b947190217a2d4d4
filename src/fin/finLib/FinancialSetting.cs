/*
 * Gives the default currency from the DefaultCurrency app setting, or null when that setting is
 * absent.
 */
using System.Configuration;

namespace ra.ce.fin.finLib
{
    public static class FinancialSetting
    {
        public static string sDefaultCurr = ConfigurationManager.AppSettings["DefaultCurrency"];
    }
}
