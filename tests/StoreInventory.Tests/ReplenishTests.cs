/*
 * Tests the Replenishment form end to end through UiApp, checking both what it shows and the rows
 * it writes to the DEMO database. Each test fills a fresh TestDb with ReportTests.Data plus its
 * own rows, opens the main window and reaches the form through OpenReplenish. SavePattern,
 * PatternSaved and Calculate wrap the user steps. Buttons pressed with app.Click do not wait, so
 * each is followed by a wait for the message box or form state it leads to.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StoreInventory.Tests
{
    public class ReplenishTests
    {
        /// <summary>
        /// Sent as the report's variant codes; their order fixes which variant is 1 to 7 in RO1 to
        /// RO7 and in the saved buffer columns.
        /// </summary>
        private static readonly string[] Variants = { "S", "M", "L", "XL", "2XL", "3XL", "4XL" };

        /// <summary>Generates the report for S01 in the main window, then opens Replenishment.</summary>
        private static Form OpenReplenish(UiApp app)
        {
            Form main = app.Main;
            app.Do(() =>
            {
                UiApp.Find(main, "txtLocation").Text = "S01";
                ((DateTimePicker)UiApp.Find(main, "dtpAsOf")).Value = new DateTime(2026, 12, 13);
                UiApp.Find(main, "txtVariantCodes").Text = string.Join(",", Variants);
                ((Button)UiApp.Find(main, "btnGenerate")).PerformClick();
            });
            // Clicked without waiting, since what it opens may be modal; WaitFor then polls until
            // FormReplenish2 is shown.
            app.Click(main, "btnReplenish");
            return app.WaitFor<FormReplenish2>();
        }

        /// <summary>
        /// Each Do is queued on the UI thread behind the click before it, so the fields are filled
        /// after New or Edit has run. A null item keeps the loaded one, and pattern boxes past the
        /// given counts are left as they are.
        /// </summary>
        private static void SavePattern(UiApp app, Form form, string button, string item, params int[] pattern)
        {
            app.Click(form, button);
            app.Do(() =>
            {
                if (item != null) UiApp.Find(form, "txtItem").Text = item;
                for (int i = 0; i < pattern.Length; i++) UiApp.Find(form, "txtPat" + (i + 1)).Text = pattern[i].ToString();
            });
            app.Click(form, "btnSave");
        }

        /// <summary>Closes the message that a pattern was saved, once the form has gone back to read-only.</summary>
        private static void PatternSaved(UiApp app, Form form)
        {
            Assert.Equal("Information", app.CloseMessageBox());
            // WaitFor gives up with TimeoutException after 400 polls of 50 ms, 20 seconds, if Save
            // never turns disabled.
            app.WaitFor(f => f == form && !UiApp.Find(f, "btnSave").Enabled);
        }

        private static DataTable Calculate(UiApp app, Form form)
        {
            app.Do(() => ((TabControl)UiApp.Find(form, "xtraTabControl1")).SelectedIndex = 1);
            app.Do(() => ((Button)UiApp.Find(form, "btnCalc")).PerformClick());
            return app.Do(() => (DataTable)((DataGridView)UiApp.Find(form, "dgvCalc")).DataSource);
        }

        private static string RO(DataTable table, int row)
        {
            // Gives, for instance, "3,0,0,2,0,0,0"; a DBNull cell would show as an empty item.
            return string.Join(",", Enumerable.Range(1, 7).Select(i => table.Rows[row]["RO" + i]));
        }

        [Fact]
        public void PatternsGiveReplenishmentOrdersThatSaveRoWrites()
        {
            TestDb db = new TestDb();
            // Two XL of A100 at the source location 960 cap the XL order below its pattern gap.
            db.Exec(ReportTests.Data + "INSERT INTO [DEMO$Item Ledger Entry] VALUES ('A100', 'XL', '960', '2026-12-01', 2);");
            using (UiApp app = db.OpenMain())
            {
                Form form = OpenReplenish(app);
                Assert.Equal("960", app.Do(() => UiApp.Find(form, "glLocationSrc").Text));
                Assert.Equal(new[] { "960", "961" }, app.Do(() =>
                    ((ComboBox)UiApp.Find(form, "glLocationSrc")).Items.Cast<DataRowView>().Select(r => r["Code"].ToString()).ToArray()));

                SavePattern(app, form, "btnNew", "A100", 8, 3, 0, 4, 0, 0, 0);
                PatternSaved(app, form);
                Assert.Equal("A100 S01 8 3 0 4", string.Join(" ", db.Query("SELECT * FROM [DEMO$Replenishment Pattern Item]").Rows[0].ItemArray.Take(6)));

                // S lacks 3 and the source has 50; M is at its pattern; XL lacks 4 and the source has 2.
                DataTable calc = Calculate(app, form);
                Assert.Equal(1, calc.Rows.Count);
                Assert.Equal("A100", calc.Rows[0]["ItemNo"]);
                // The expected orders are the pattern less the S01 stock, capped by the source
                // stock: S is min(8−5, 50)=3, M is 3−3=0, and XL is min(4−0, 2)=2.
                Assert.Equal("3,0,0,2,0,0,0", RO(calc, 0));
                Assert.Equal("Pat1\nS", app.Do(() => ((DataGridView)UiApp.Find(form, "dgvCalc")).Columns[1].HeaderText));
                Assert.Equal("5 3 0 0 50 40 0 2", string.Join(" ", new[] { "S", "M", "L", "XL", "Sʷ", "Mʷ", "Lʷ", "XLʷ" }.Select(c => calc.Rows[0][c])));

                app.Click(form, "btnSaveCalc");
                Assert.Equal("Information", app.CloseMessageBox());
                DataRow saved = db.Query("SELECT * FROM [DEMO$Replenishment Buffer]").Rows[0];
                Assert.Equal("A100 S01 960", saved[0] + " " + saved[1] + " " + saved[2]);
                // One buffer row per item holds the item, location and source, then for each of
                // the seven variants its code, source stock and order.
                Assert.Equal("S/50/3 M/40/0 L/0/0 XL/2/2 2XL/0/0 3XL/0/0 4XL/0/0",
                    string.Join(" ", Enumerable.Range(1, 7).Select(i => saved["Variant " + i] + "/" + saved["WH " + i] + "/" + saved["RO " + i])));
            }
        }

        [Fact]
        public void EditedPatternAndSecondSaveRoUpdateRatherThanAdd()
        {
            TestDb db = new TestDb();
            db.Exec(ReportTests.Data + "INSERT INTO [DEMO$Replenishment Pattern Item] VALUES ('A100', 'S01', 8, 0, 0, 0, 0, 0, 0);");
            using (UiApp app = db.OpenMain())
            {
                Form form = OpenReplenish(app);
                Calculate(app, form);
                app.Click(form, "btnSaveCalc");
                app.CloseMessageBox();

                // Clicking the row loads it; Edit then Save updates it.
                app.Do(() => ((TabControl)UiApp.Find(form, "xtraTabControl1")).SelectedIndex = 0);
                // OnClick is protected, so reflection raises the grid's Click as a user click
                // would, which loads the row into the edit boxes.
                app.Do(() => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(UiApp.Find(form, "dgvPatItem"), new object[] { EventArgs.Empty }));
                Assert.Equal("A100", app.Do(() => UiApp.Find(form, "txtItem").Text));
                SavePattern(app, form, "btnEdit", null, 10);
                PatternSaved(app, form);

                // Cancel writes nothing.
                app.Click(form, "btnNew");
                app.Do(() => UiApp.Find(form, "txtItem").Text = "B200");
                app.Click(form, "btnCancel");

                // With Pat1 now 10 and S01 holding 5 of S, the order is 10−5=5, and B200 added
                // nothing.
                Assert.Equal("5,0,0,0,0,0,0", RO(Calculate(app, form), 0));
                app.Click(form, "btnSaveCalc");
                app.CloseMessageBox();
            }
            Assert.Equal("A100 10", string.Join(" ", db.Query("SELECT [Item No], Pat1 FROM [DEMO$Replenishment Pattern Item]").Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1])));
            DataTable buffer = db.Query("SELECT [RO 1] FROM [DEMO$Replenishment Buffer]");
            Assert.Equal(1, buffer.Rows.Count);
            // There is still one row after a second Save RO, so the row was updated; SQLite hands
            // integers back as Int64, hence 5L.
            Assert.Equal(5L, buffer.Rows[0][0]);
        }

        [Fact]
        public void UnknownItemIsRefusedAndNoItemActsAsCancel()
        {
            TestDb db = new TestDb();
            db.Exec(ReportTests.Data);
            using (UiApp app = db.OpenMain())
            {
                Form form = OpenReplenish(app);
                SavePattern(app, form, "btnNew", "ZZZ", 1);
                Assert.Equal("Error!", app.CloseMessageBox());
                // After the error the form stays in edit mode with Save enabled.
                Assert.True(app.Do(() => UiApp.Find(form, "btnSave").Enabled));

                SavePattern(app, form, "btnNew", "", 1);
                // An empty Invoke waits until the queued New and Save clicks have run before Save
                // is checked.
                app.Do(() => { });
                Assert.False(app.Do(() => UiApp.Find(form, "btnSave").Enabled));
            }
            Assert.Equal(0, db.Query("SELECT * FROM [DEMO$Replenishment Pattern Item]").Rows.Count);
        }
    }
}
