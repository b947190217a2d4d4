/*
 * Prepares an NpgsqlDataAdapter for saving inside a database transaction. SetTrans derives the
 * chosen insert, update and delete commands from the adapter's select and attaches them to the
 * transaction, and FreeTrans detaches them afterwards.
 */
using System.Data;
using Npgsql;

namespace ra.ce.common.ceSqlMethod
{
    public static class ComSqlUtil
    {
        //Builds the flagged commands of the adapter from its select and puts them in the transaction
        public static void SetTrans(ref NpgsqlDataAdapter adapter, NpgsqlTransaction transaction, bool insert, bool update, bool delete)
        {
            NpgsqlCommandBuilder builder = new NpgsqlCommandBuilder(adapter);
            // With OverwriteChanges, the generated update and delete match rows by key only, so a
            // row that changed since it was read is still overwritten.
            builder.ConflictOption = ConflictOption.OverwriteChanges;
            // Passing true names each parameter after its column.
            if (insert) adapter.InsertCommand = builder.GetInsertCommand(true);
            if (update) adapter.UpdateCommand = builder.GetUpdateCommand(true);
            if (delete) adapter.DeleteCommand = builder.GetDeleteCommand(true);
            SetCommandsTrans(adapter, transaction);
        }

        public static void FreeTrans(ref NpgsqlDataAdapter adapter)
        {
            SetCommandsTrans(adapter, null);
        }

        private static void SetCommandsTrans(NpgsqlDataAdapter adapter, NpgsqlTransaction transaction)
        {
            foreach (NpgsqlCommand command in new[] { adapter.InsertCommand, adapter.UpdateCommand, adapter.DeleteCommand })
            {
                // A command that was not built stays null and is skipped.
                if (command != null)
                    command.Transaction = transaction;
            }
        }
    }
}
