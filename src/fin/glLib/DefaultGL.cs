/*
 * Gives the journal entry source code from the EntrySource app setting.
 */
using System.Configuration;

namespace ra.ce.fin.glLib
{
    public static class DefaultGL
    {
        public static string EntrySource = ConfigurationManager.AppSettings["EntrySource"];
    }
}
