/*
 * Checks the rules and error paths beneath the jobs. It covers removed rows that must not be saved
 * or flagged, and refusals when nothing is listed or ticked. It covers document numbers that are
 * not the next one, and saves that are refused or rolled back. It calls GLPosting directly on
 * journals that are unbalanced or missing. It also covers a saved journal without bank details and
 * a query error shown in a message box. Each test runs in its own Screen.Run and reads message
 * boxes by their position in Boxes, so the order of the prompts is part of what is checked.
 */
using Xunit;
using ra.ce.common;
using ra.ce.fin.glLib;

namespace BankCharges.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void RemovedRows_AreLeftOutOfTheSavedJournal_AndASecondJournalKeepsItsLines()
        {
            Screen.Run(s =>
            {
                // PV0002 (row 1) is removed before the first save, so the journal holds only
                // PV0001 and PV0003, 1.50 + 2.00 = 3.50.
                s.Open();
                s.SelectAll(s.Acct);
                s.Tick("gridChargesList", 1);
                s.Click("RemoveButton");
                s.AnswerNo.Add("Post");
                s.Click("SaveButton");
                Assert.Equal("3.50", s.Scalar("SELECT amount::text FROM GLHdr WHERE branch = @b"));
                Assert.Equal("PV0001 PV0003", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBankChargesItm WHERE branch = @b"));
                // PV0002 is not flagged; PV0008 was already flagged in Seed.
                Assert.Equal("PV0001 PV0003 PV0008", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBoth WHERE branch = @b AND bank_chrg_transfered"));
                s.Form.Dispose();

                // A second new journal for the statement keeps the first journal's lines and flags
                s.Open();
                s.SelectAll(s.Acct);
                // Only PV0002 is still eligible, because the first save flagged PV0001 and PV0003.
                Assert.Equal(new[] { "PV0002" }, s.DocNos("gridChargesList"));
                s.Click("SaveButton");
                // The second journal takes number 43, after 42.
                Assert.Equal("42 43", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM GLHdr WHERE branch = @b"));
                Assert.Equal("PV0001 PV0002 PV0003", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBankChargesItm WHERE branch = @b"));
                Assert.Equal("PV0001 PV0002 PV0003 PV0008", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBoth WHERE branch = @b AND bank_chrg_transfered"));
            });
        }

        [Fact]
        public void SelectAndRemove_WithNothingListed_AskForARecord()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.Click("SelectButton");
                s.Click("RemoveButton");
                // With an empty listing and an empty journal grid, Select and Remove each give the
                // same message.
                Assert.Equal(new[] { "Selection: Please select at least 1 record!", "Selection: Please select at least 1 record!" }, s.Boxes);
            });
        }

        [Fact]
        public void ANumberThatIsNotTheNext_IsOfferedTheNextRunningNumber()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.SelectAll(s.Acct);
                // 500 is not the next number (42); answering No to the offer cancels the save, so
                // no GL header is written.
                s.Find<DevExpress.XtraEditors.TextEdit>("TxtDocNo").Text = "500";
                s.AnswerNo.Add("Document No");
                s.Click("SaveButton");
                Assert.Equal(new[] { "Save: Save this record?", "Document No: Use document no. 42?" }, s.Boxes);
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM GLHdr WHERE branch = @b"));

                s.AnswerNo.Clear();
                s.Click("SaveButton");
                // Boxes[2] is the second save prompt; this time the offer is accepted, the field
                // changes to 42 and the journal is saved under it.
                Assert.Equal("Document No: Use document no. 42?", s.Boxes[3]);
                Assert.Equal("42", s.Text("TxtDocNo"));
                Assert.Equal("42", s.Scalar("SELECT string_agg(doc_no, ' ') FROM GLHdr WHERE branch = @b"));
                // Accepting the offer uses 42 and leaves last_no at 42, not 500.
                Assert.Equal(42, s.Scalar("SELECT last_no FROM Source WHERE branch = @b AND code = 'JV'"));
            });
        }

        [Fact]
        public void Save_IsRefusedForAClosedPeriod_AndForATransferredStatement_AndRolledBackWhenTheSourceFails()
        {
            Screen.Run(s =>
            {
                // Closes the GL period up to the last day of the current month, the month a new
                // journal defaults to.
                s.Exec("INSERT INTO PeriodClose VALUES (@b, 'GL', date_trunc('month', now()) + interval '1 month - 1 day')");
                s.Open();
                s.SelectAll(s.Acct);
                s.Click("SaveButton");
                // Boxes[0] is the save prompt, so the period message comes second.
                Assert.StartsWith("IsPeriodClose: Period closed!", s.Boxes[1]);

                // Moves the close date back one month, which reopens the current month, then marks
                // the statement of account A for this month as transferred.
                s.Exec("UPDATE PeriodClose SET close_date = close_date - interval '1 month' WHERE branch = @b");
                s.Exec("INSERT INTO BankStmt VALUES (@b, 'B1', @b||'A', extract(year from now()), extract(month from now()), true)");
                s.Click("SaveButton");
                Assert.Equal("Check_StatementDetail: Statement been transfer! Cancel for update!", s.Boxes[3]);
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM GLHdr WHERE branch = @b"));
                // The refused save wrote no GL header and flagged no payment beyond the seeded
                // PV0008.
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM CBBoth WHERE branch = @b AND bank_chrg_transfered AND doc_no <> 'PV0008'"));

                // The source is deleted elsewhere after the form opened, so its running number cannot be written.
                s.Exec("DELETE FROM BankStmt WHERE branch = @b; DELETE FROM Source WHERE branch = @b AND code = 'JV'");
                s.Click("SaveButton");
                Assert.StartsWith("Source: Fail to update Source!", s.Boxes[5]);
                // No database session is left idle inside a transaction, so the failed save was
                // rolled back; the count covers the whole database, which is why tests do not run
                // in parallel.
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM pg_stat_activity WHERE datname = current_database() AND state LIKE 'idle in transaction%'"));
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM GLHdr WHERE branch = @b"));
            });
        }

        [Fact]
        public void Posting_IsRefusedForAJournalThatIsMissingOrDoesNotBalance()
        {
            Screen.Run(s =>
            {
                s.Exec("INSERT INTO GLHdr (branch, source, doc_no, approved) VALUES (@b, 'JV', '90', true)");
                // The lines total 5 + (-4) = 1, so the journal does not balance.
                s.Exec("INSERT INTO GLItm (branch, source, doc_no, line_no, amount) VALUES (@b, 'JV', '90', 1, 5), (@b, 'JV', '90', 2, -4)");
                // Set directly because Open, which normally sets it, is not called in this test.
                Profile.pUser = "TESTER";
                GLPosting posting = new GLPosting();
                Assert.False(posting.Start(s.Branch, "JV", "90"));
                Assert.Equal("Journal lines do not balance!", posting.errMsg);
                // No JV 91 exists, and the failure reason is read from errMsg.
                Assert.False(posting.Start(s.Branch, "JV", "91"));
                Assert.Equal("Journal not found!", posting.errMsg);
                Assert.Equal(false, s.Scalar("SELECT posted IS TRUE FROM GLHdr WHERE branch = @b"));
            });
        }

        [Fact]
        public void ASavedJournalWhoseAccountHasNoBankDetail_SaysSoAndCloses()
        {
            Screen.Run(s =>
            {
                // Account Z has no BankDetail row in Seed, so opening this saved journal cannot
                // find its control account.
                s.Exec("INSERT INTO CBBankChargesHdr VALUES (@b,2026,3,'B1',@b||'Z',1.50,'6100','JV','78','','X',now(),false)");
                s.Open("2026", "3", "JV", "78");
                Assert.StartsWith("Control Account: Bank Detail not yet setting!  Please go to Master->Bank to set control acct", s.Boxes[0]);
                Assert.True(s.Form.IsDisposed);
            });
        }

        [Fact]
        public void AFailingQuery_IsShownInsteadOfThrown()
        {
            Screen.Run(s =>
            {
                // "abcd" as the year makes PostgreSQL reject the integer, and the error appears in
                // one message box while the form stays open.
                s.Open("abcd", "3", "JV", "78");
                Assert.StartsWith("CBBoth_List: Fail to open table CBBoth_List!", Assert.Single(s.Boxes));
                Assert.Contains("invalid input syntax for type integer", s.Boxes[0]);
                Assert.False(s.Form.IsDisposed);
            });
        }
    }
}
