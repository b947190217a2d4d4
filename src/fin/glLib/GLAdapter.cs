/*
 * Holds the shared adapters for the GL journal's header and line tables. Each Set method swaps in
 * a new adapter that has no commands.
 */
using Npgsql;

namespace ra.ce.fin.glLib
{
    public static class GLAdapter
    {
        public static NpgsqlDataAdapter adGLHdr;
        public static NpgsqlDataAdapter adGLItm;

        public static void SetGLHdrAdapter()
        {
            adGLHdr = new NpgsqlDataAdapter();
        }

        public static void SetGLItmAdapter()
        {
            adGLItm = new NpgsqlDataAdapter();
        }
    }
}
