/*
 * Drives the bank-charges journal form end to end, one test per job a user does on that screen.
 * Each test runs inside Screen.Run, which seeds this test's branch, so banks B1 and B2, account
 * Acct with its three eligible payments and the JV and AJ sources are already there. A test opens
 * the form with Open before any Find, Set, Tick or Click. It then sets editors, ticks grid rows
 * and clicks buttons. Finally it checks control text, grid rows and footers, the recorded message
 * boxes (caption: text) and, through SQL limited to the branch, the rows the form wrote.
 */
using System;
using System.Data;
using System.Linq;
using DevExpress.XtraEditors;
using Xunit;

namespace BankCharges.Tests
{
    /// <summary>One test a job of the screen, driven as a person drives it.</summary>
    public class JobTests
    {
        /// <summary>
        /// Treats a lookup's data source as a DataTable and returns one column of every row,
        /// trimmed and in table order; trimming lets padded codes such as "AJ " compare as "AJ".
        /// </summary>
        private static string[] Column(object dataSource, string column)
        {
            return ((DataTable)dataSource).Select().Select(r => r[column].ToString().Trim()).ToArray();
        }

        [Fact]
        public void NewJournal_ListsBanksSourcesAndMonths_DefaultsTodayAndNextDocNo()
        {
            Screen.Run(s =>
            {
                s.Open();
                // The bank lookups show "code - name" for B1 and B2 only, so the seeded bank BX,
                // whose type is 'E', is expected to be left out of both.
                Assert.Equal(new[] { "B1 - Bank One", "B2 - Bank Two" }, Column(s.Find<LookUpEdit>("TxtBankFilter").Properties.DataSource, "ReturnValue"));
                Assert.Equal(new[] { "B1 - Bank One", "B2 - Bank Two" }, Column(s.Find<LookUpEdit>("TxtBank").Properties.DataSource, "ReturnValue"));
                // Sorted because the order of the sources is not what is being checked; the seeded
                // PV source, granted only under module CB, must not appear.
                Assert.Equal(new[] { "AJ", "JV" }, Column(s.Find<LookUpEdit>("TxtSource").Properties.DataSource, "code").OrderBy(c => c));
                // The month combo holds the integers 1 to 12 as boxed objects, so the expected
                // range is cast to object before it is compared.
                Assert.Equal(Enumerable.Range(1, 12).Cast<object>(), s.Find<ComboBoxEdit>("TxtStatmentMnth").Properties.Items);
                Assert.Equal(DateTime.Now.Year.ToString(), s.Text("TxtStatementYear"));
                Assert.Equal(DateTime.Now.Month.ToString(), s.Text("TxtStatmentMnth"));
                Assert.Equal("JV", s.Text("TxtSource").Trim());
                // JV is seeded with last_no 41, so a new journal proposes 42 (41 + 1).
                Assert.Equal("42", s.Text("TxtDocNo"));
            });
        }

        [Fact]
        public void SavedJournal_ShowsItsHeaderAndLines_AndLocksTheKey()
        {
            Screen.Run(s =>
            {
                // Positional insert of a saved journal header, JV 77 for March 2026 on account
                // Acct, with a total of 3.50 that matches the two lines inserted next (1.50 +
                // 2.00).
                s.Exec("INSERT INTO CBBankChargesHdr VALUES (@b,2026,3,'B1',@b||'A',3.50,'6100','JV','77','March charges','X',now(),false)");
                s.Exec("INSERT INTO CBBankChargesItm VALUES (@b,2026,3,'B1',@b||'A','PV','PV0001','P','CQ1','2026-03-02',1.50), "
                     + "(@b,2026,3,'B1',@b||'A','PV','PV0003','P','CQ3','2026-03-07',2.00)");
                s.Open("2026", "3", "JV", "77");
                Assert.Equal("B1 - Bank One", s.Text("TxtBank"));
                Assert.Equal(s.Acct, s.Text("TxtAcctNo"));
                Assert.Equal("6100", s.Text("TxtBankChrgAcct"));
                Assert.Equal("March charges", s.Text("TxtRemark"));
                Assert.Equal(new[] { "PV0001", "PV0003" }, s.DocNos("gridChargesList"));
                // The amount column shows the payment amounts from the seeded CBBoth rows (1500
                // and 980), not the charges; the footer adds the charges instead: 1.50 + 2.00 =
                // 3.50.
                Assert.Equal(new[] { 1500m, 980m }, s.Rows("gridChargesList").Select(r => (decimal)r["amount"]));
                Assert.Equal("Total : 3.50", s.Footer("gridChargesList"));
                // For an opened saved journal, every field that makes up its key, plus the bank
                // and account, must be disabled.
                foreach (string key in new[] { "TxtStatementYear", "TxtStatmentMnth", "TxtSource", "TxtDocNo", "TxtBank", "TxtAcctNo" })
                    Assert.False(s.Enabled(key), key);
            });
        }

        [Fact]
        public void FilterBank_ListsThatBanksAccounts()
        {
            Screen.Run(s =>
            {
                s.Open();
                // Choosing B1 lists its two BankDetail accounts, A and B; switching to B2 must
                // replace that list with B2's single account C.
                s.Set("TxtBankFilter", "B1");
                Assert.Equal(new[] { s.Acct, s.AcctNoCtrl }, Column(s.Find<LookUpEdit>("TxtAcctNoFilter").Properties.DataSource, "acct_no"));
                s.Set("TxtBankFilter", "B2");
                Assert.Equal(new[] { s.Branch + "C" }, Column(s.Find<LookUpEdit>("TxtAcctNoFilter").Properties.DataSource, "acct_no"));
            });
        }

        [Fact]
        public void Filter_ListsTheAccountsEligiblePayments_TickedWithTheirTotal()
        {
            Screen.Run(s =>
            {
                s.Open();
                // Only PV0001 to PV0003 qualify; PV0004 to PV0009 each fail one rule in Seed. The
                // footer sums their charges: 1.50 + 0.50 + 2.00 = 4.00.
                s.Filter(s.Acct);
                Assert.Equal(new[] { "PV0001", "PV0002", "PV0003" }, s.DocNos("gridListing"));
                // Every row that Filter lists starts ticked.
                Assert.All(s.Rows("gridListing"), r => Assert.Equal(true, r["SELECT"]));
                Assert.Equal("Total : 4.00", s.Footer("gridListing"));
            });
        }

        [Fact]
        public void Select_MovesTheTickedPayments_AndTakesTheFiltersBankAndAccount()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.Filter(s.Acct);
                // Unticks PV0002 (row 1), so Select moves only the two rows that are still ticked.
                s.Tick("gridListing", 1);
                s.Click("SelectButton");
                Assert.Equal(new[] { "PV0001", "PV0003" }, s.DocNos("gridChargesList"));
                // Rows moved into the journal arrive unticked.
                Assert.All(s.Rows("gridChargesList"), r => Assert.Equal(false, r["SELECT"]));
                Assert.Equal(new[] { "PV0002" }, s.DocNos("gridListing"));
                Assert.Equal("B1 - Bank One", s.Text("TxtBank"));
                Assert.Equal(s.Acct, s.Text("TxtAcctNo"));
                // Selecting takes the bank and account from the filter, and with them the charges
                // account 6100 and control account 3100 from that account's BankDetail row.
                Assert.Equal("6100", s.Text("TxtBankChrgAcct"));
                Assert.Equal("3100", s.Text("TxtCtrlAcct"));

                // PV0002 is still listed but was unticked above, so nothing is ticked and Select
                // refuses.
                s.Click("SelectButton");
                Assert.Equal(new[] { "Selection: Please select at least 1 record!" }, s.Boxes);
            });
        }

        [Fact]
        public void Remove_ReturnsTheTickedRowsToTheListing_Ticked()
        {
            Screen.Run(s =>
            {
                s.Open();
                // SelectAll moves all three rows unticked, so the first Remove has nothing to act
                // on.
                s.SelectAll(s.Acct);
                s.Click("RemoveButton");
                Assert.Equal(new[] { "Selection: Please select at least 1 record!" }, s.Boxes);

                // Removing PV0002 (row 1) sends it back to the listing ticked; the journal total
                // drops to 1.50 + 2.00 = 3.50.
                s.Tick("gridChargesList", 1);
                s.Click("RemoveButton");
                Assert.Equal(new[] { "PV0001", "PV0003" }, s.DocNos("gridChargesList"));
                Assert.Equal(new[] { "PV0002" }, s.DocNos("gridListing"));
                Assert.Equal(true, s.Rows("gridListing")[0]["SELECT"]);
                Assert.Equal("Total : 3.50", s.Footer("gridChargesList"));
            });
        }

        [Fact]
        public void RemoveFromASavedJournal_ThenSave_DropsItsLineAndFreesThePayment()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.SelectAll(s.Acct);
                // Answering No to Post leaves journal 42 saved but unposted, so it can be reopened
                // and changed; the form is disposed before the second Open.
                s.AnswerNo.Add("Post");
                s.Click("SaveButton");
                s.Form.Dispose();

                s.Open(DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), "JV", "42");
                // Row 0 of the saved journal is PV0001.
                s.Tick("gridChargesList", 0);
                s.Click("RemoveButton");
                Assert.Equal(new[] { "PV0001" }, s.DocNos("gridListing"));
                Assert.Equal(true, s.Rows("gridListing")[0]["SELECT"]);
                s.Click("SaveButton");
                Assert.Equal("PV0002 PV0003", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBankChargesItm WHERE branch = @b"));
                // After the resave, the GL header amount is 2.50 (0.50 + 2.00), its two lines are
                // +2.50 and -2.50 in line order, and the charges header total is also 2.50.
                Assert.Equal("2.50 2.50 -2.50 2.50", s.Scalar("SELECT (SELECT amount FROM GLHdr WHERE branch = @b)||' '||string_agg(amount::text, ' ' ORDER BY line_no)"
                                                        + "||' '||(SELECT total_bank_chrg FROM CBBankChargesHdr WHERE branch = @b) FROM GLItm WHERE branch = @b"));
                // PV0001 is offered again, so saving the removal also cleared its transferred
                // flag.
                s.Filter(s.Acct);
                Assert.Equal(new[] { "PV0001" }, s.DocNos("gridListing"));
            });
        }

        [Fact]
        public void JournalBankAndAccount_FillTheAccountsAndChargesAccount_NoControlAccountCloses()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.Set("TxtBank", "B1");
                Assert.Equal(new[] { s.Acct, s.AcctNoCtrl }, Column(s.Find<LookUpEdit>("TxtAcctNo").Properties.DataSource, "acct_no"));
                s.Set("TxtAcctNo", s.Acct);
                Assert.Equal("6100", s.Text("TxtBankChrgAcct"));
                Assert.Empty(s.Boxes);

                // Account B is seeded with a NULL control account, so choosing it gives exactly
                // one message box and closes the form.
                s.Set("TxtAcctNo", s.AcctNoCtrl);
                Assert.StartsWith("Control Account: Bank Detail not yet setting!", Assert.Single(s.Boxes));
                Assert.True(s.Form.IsDisposed);
            });
        }

        [Fact]
        public void ChangingTheSource_ShowsItsNextDocNo()
        {
            Screen.Run(s =>
            {
                s.Open();
                // The code is given with a trailing space, as in the other AJ tests; AJ is seeded
                // with last_no 7, so the next number is 8.
                s.Set("TxtSource", "AJ ");
                Assert.Equal("8", s.Text("TxtDocNo"));
            });
        }

        [Fact]
        public void BlankMandatoryFields_AreMarked_AndStopSave()
        {
            Screen.Run(s =>
            {
                s.Open();
                // The save prompt is answered first, and only then do the mandatory checks run, so
                // each Save click records "Save this record?" even when validation then stops it.
                s.Click("SaveButton");
                Assert.NotEqual("", s.Mark("TxtBank"));

                s.Set("TxtBank", "B1");
                s.Set("TxtAcctNo", s.Acct);
                s.Find<TextEdit>("TxtStatmentMnth").Text = "";
                s.Click("SaveButton");
                // Each validation run resets every mark, so filling the bank clears its earlier
                // mark while the emptied month is now marked.
                Assert.Equal("", s.Mark("TxtBank"));
                Assert.Equal("Entry Mandatory...Please Check !", s.Mark("TxtStatmentMnth"));
                Assert.Equal(new[] { "Save: Save this record?", "Save: Save this record?" }, s.Boxes);
                Assert.Equal(0L, s.Scalar("SELECT count(*) FROM GLHdr WHERE branch = @b"));
            });
        }

        [Fact]
        public void Save_WritesTheJournalInOneGo_ThenAsksToPost_AndSavingAgainUpdatesIt()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.SelectAll(s.Acct);
                s.AnswerNo.Add("Post");
                s.Click("SaveButton");
                Assert.Equal(new[] { "Save: Save this record?", "Saved: Record saved.", "Post: Post this document?" }, s.Boxes);
                // JV journal 42 is saved approved and unposted, with the 4.00 total; the posted
                // value is tested with IS TRUE because it can be NULL.
                Assert.Equal("42|4.00|true|false", s.Scalar("SELECT doc_no||'|'||amount||'|'||approved||'|'||(posted IS TRUE) FROM GLHdr WHERE branch = @b AND source = 'JV'"));
                // The journal balances: the charges account 6100 is debited with +4.00 and the
                // control account 3100 is credited with -4.00.
                Assert.Equal("1 6100 Bank charges 4.00, 2 3100 Bank One control -4.00",
                             s.Scalar("SELECT string_agg(line_no||' '||gl_code||' '||gl_descr||' '||amount, ', ' ORDER BY line_no) FROM GLItm WHERE branch = @b AND doc_no = '42'"));
                Assert.Equal("4.00 JV 42", s.Scalar("SELECT total_bank_chrg||' '||jrn_source||' '||jrn_docno FROM CBBankChargesHdr WHERE branch = @b"));
                Assert.Equal("PV0001 PV0002 PV0003", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBankChargesItm WHERE branch = @b"));
                // PV0008 was flagged in Seed, so four payments are now flagged as transferred.
                Assert.Equal("PV0001 PV0002 PV0003 PV0008", s.Scalar("SELECT string_agg(doc_no, ' ' ORDER BY doc_no) FROM CBBoth WHERE branch = @b AND bank_chrg_transfered"));
                // The running number of JV moves from 41 to the 42 that was used.
                Assert.Equal(42, s.Scalar("SELECT last_no FROM Source WHERE branch = @b AND code = 'JV'"));

                // A second save updates the same journal in place: still one header with the new
                // remark, two lines and no new number.
                s.Find<TextEdit>("TxtRemark").Text = "December";
                s.Click("SaveButton");
                Assert.Equal("1 December 4.00", s.Scalar("SELECT count(*)||' '||max(remark)||' '||max(amount) FROM GLHdr WHERE branch = @b"));
                Assert.Equal(2L, s.Scalar("SELECT count(*) FROM GLItm WHERE branch = @b"));
                Assert.Equal(42, s.Scalar("SELECT last_no FROM Source WHERE branch = @b AND code = 'JV'"));
            });
        }

        [Fact]
        public void Post_MarksTheJournalAndHeaderPosted_UnlessPostingFails()
        {
            // With no answer set to No, Post is answered Yes and the journal posts under the user
            // that Open sets in Profile.
            Screen.Run(s =>
            {
                s.Open();
                s.SelectAll(s.Acct);
                s.Click("SaveButton");
                Assert.Equal("true TESTER", s.Scalar("SELECT posted||' '||posted_by FROM GLHdr WHERE branch = @b"));
                Assert.Equal(true, s.Scalar("SELECT posted FROM CBBankChargesHdr WHERE branch = @b"));
            });
            // A fresh Screen, so a new branch with new seed data; here the journal is saved under
            // source AJ with number 8.
            Screen.Run(s =>
            {
                s.Open();
                s.Set("TxtSource", "AJ ");
                s.SelectAll(s.Acct);
                s.Click("SaveButton");
                // Posting fails for AJ 8 and the error is shown; in the message the padded code
                // "AJ " is followed by " - 8".
                Assert.Contains("PostDoc: There is and error found during posting of \n\nAJ  - 8\n\nError Message : Journal not yet approved!", s.Boxes);
                Assert.Equal("false false", s.Scalar("SELECT approved||' '||(posted IS TRUE) FROM GLHdr WHERE branch = @b"));
                // The charges header is left with posted NULL, read back as DBNull.Value.
                Assert.Equal(DBNull.Value, s.Scalar("SELECT posted FROM CBBankChargesHdr WHERE branch = @b"));
            });
        }

        [Fact]
        public void Exit_ClosesTheForm()
        {
            Screen.Run(s =>
            {
                s.Open();
                s.Click("ExitButton");
                Assert.True(s.Form.IsDisposed);
            });
        }
    }
}
