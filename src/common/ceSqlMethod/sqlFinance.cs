using System;
using System.Configuration;
using System.Data;
using Npgsql;

namespace ra.ce.common.ceSqlMethod
{
    /// <summary>
    /// The one connection to the finance database (connection string "finance" of App.config).
    /// Every call returns false and keeps the error message instead of throwing.
    /// </summary>
    public static class sqlFinance
    {
        private static readonly NpgsqlConnection conn = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["finance"].ConnectionString);
        private static NpgsqlTransaction trans;
        private static string errMsg = "";

        public static NpgsqlTransaction GetTransaction { get { return trans; } }

        public static string GetErrorMsg { get { return errMsg; } }

        public static bool CheckSQLConnection()
        {
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Close();   // a broken connection has to be closed before it opens again
                    conn.Open();
                }
                return true;
            }
            catch (Exception err)
            {
                errMsg = err.Message;
                return false;
            }
        }

        public static bool OpenTable(string name, string sql, ref DataSet ds)
        {
            NpgsqlDataAdapter adapter = new NpgsqlDataAdapter();
            return OpenTable(name, sql, ref ds, ref adapter);
        }

        //The adapter keeps the select, so that its insert, update and delete commands can be built from it
        public static bool OpenTable(string name, string sql, ref DataSet ds, ref NpgsqlDataAdapter adapter)
        {
            return OpenTable(name, NewCommand(sql), ds, adapter);
        }

        //Refills the table in place, so that whatever is bound to it follows
        internal static bool OpenTable(string name, NpgsqlCommand select, DataSet ds, NpgsqlDataAdapter adapter)
        {
            return Run(delegate
            {
                adapter.SelectCommand = select;
                if (ds.Tables.Contains(name))
                    ds.Tables[name].Clear();
                adapter.Fill(ds, name);
            });
        }

        public static bool ExecuteNonQuery(string sql, params object[] values)
        {
            return Run(delegate { NewCommand(sql, values).ExecuteNonQuery(); });
        }

        internal static bool ExecuteScalar(string sql, ref object value, params object[] values)
        {
            object result = null;
            bool bret = Run(delegate { result = NewCommand(sql, values).ExecuteScalar(); });
            value = result;
            return bret;
        }

        public static bool UpdateTable(string name, ref NpgsqlDataAdapter adapter, ref DataSet ds)
        {
            NpgsqlDataAdapter update = adapter;
            DataSet changed = ds;
            return Run(delegate { update.Update(changed, name); });
        }

        public static bool BeginTrans()
        {
            return Run(delegate { trans = conn.BeginTransaction(); });
        }

        public static bool CommitTrans()
        {
            NpgsqlTransaction open = trans;
            trans = null;
            return Run(delegate { open.Commit(); });
        }

        public static bool RollbackTrans()
        {
            NpgsqlTransaction open = trans;
            trans = null;
            return open == null || Run(delegate { open.Rollback(); });
        }

        //A command on the finance connection, in the open transaction, with the values as @p0, @p1, ...
        internal static NpgsqlCommand NewCommand(string sql, params object[] values)
        {
            NpgsqlCommand command = new NpgsqlCommand(sql, conn, trans);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            return command;
        }

        private static bool Run(Action action)
        {
            try
            {
                if (!CheckSQLConnection())
                    return false;
                action();
                return true;
            }
            catch (Exception err)
            {
                errMsg = err.Message;
                return false;
            }
        }
    }
}
