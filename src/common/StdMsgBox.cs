/*
 * Wraps MessageBox with fixed wording, buttons and icons for the finance screens. The error and
 * information helpers build on GeneralErr and GeneralInformation, and every Yes/No question goes
 * through Ask.
 */
using System.Windows.Forms;

namespace ra.ce.common
{
    /// <summary>
    /// The standard message boxes of the finance screens. The questions return true on Yes.
    /// </summary>
    public static class StdMsgBox
    {
        public static void GeneralErr(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void GeneralInformation(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The table name is both in the text and the title. For example, OpenTableErr("timeout",
        /// "GLHdr") shows "Fail to open table GLHdr!", then a blank line and "timeout".
        /// </summary>
        public static void OpenTableErr(string errMsg, string tableName)
        {
            GeneralErr("Fail to open table " + tableName + "!\n\n" + errMsg, tableName);
        }

        /// <summary>
        /// The argument order is the reverse of OpenTableErr: the place comes first and the error
        /// text second.
        /// </summary>
        public static void UpdateError(string where, string errMsg)
        {
            GeneralErr("Fail to update " + where + "!\n\n" + errMsg, where);
        }

        public static void PrimaryKeyExist(string fieldName)
        {
            GeneralErr(fieldName + " already exists!", fieldName);
        }

        public static void SaveSuccess()
        {
            GeneralInformation("Record saved.", "Saved");
        }

        public static bool SaveConfirmation()
        {
            return Ask("Save this record?", "Save");
        }

        public static bool PostingDocConfirm()
        {
            return Ask("Post this document?", "Post");
        }

        public static bool UseNewDoc(string newDocNo)
        {
            return Ask("Use document no. " + newDocNo + "?", "Document No");
        }

        private static bool Ask(string msg, string title)
        {
            // A Yes/No box has no other answer, so No gives false.
            return MessageBox.Show(msg, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
