/*
 * Runs the stock report end to end against a seeded test database. Each test seeds Data through
 * TestDb, then either fills in the main window and clicks Generate or opens
 * FormProcessGenerateReport directly through Report. The form leaves its table in the static
 * Global.dtGenerateResult. Report therefore sets that field and the static option flags before
 * every run, and Rows flattens the result into one string to compare.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StoreInventory.Tests
{
    public class ReportTests
    {
        // As of 2026-12-13: S01 holds A100 (S 5, M 3; the entry of 12-20 comes later), B200 (S 2) and
        // C300 (nothing left); 960 holds A100 (S 50, M 40).
        public const string Data = @"
INSERT INTO [DEMO$Item] VALUES ('A100', 'Acme', 'Shirt', 'Retail', 10), ('B200', 'Acme', 'Pants', 'Retail', 20), ('C300', 'Zed', 'Cap', 'Retail', 5);
INSERT INTO [DEMO$Location$e760f782-6e13-4b73-8ca5-e7661303279a] VALUES ('S01', 1), ('960', 4), ('961', 4);
INSERT INTO [DEMO$Item Ledger Entry] VALUES
  ('A100', 'S', 'S01', '2026-12-01', 5), ('A100', 'M', 'S01', '2026-12-02', 3), ('A100', 'S', 'S01', '2026-12-20', 100),
  ('B200', 'S', 'S01', '2026-12-01', 2), ('C300', 'S', 'S01', '2026-12-01', 1), ('C300', 'S', 'S01', '2026-12-05', -1),
  ('A100', 'S', '960', '2026-12-01', 50), ('A100', 'M', '960', '2026-12-01', 40);";

        /// <summary>
        /// The flags are set before the form is built so its query sees them. A new empty table
        /// goes into Global.dtGenerateResult so a run that writes nothing cannot pass with the
        /// table of an earlier test. The as-of date is the first date argument, and the store is
        /// passed twice.
        /// </summary>
        private static DataTable Report(string store, string item, bool formula = false, bool retail = true, bool trimZero = false)
        {
            FormMain.isRetail = retail;
            FormMain.bUseFormula = formula;
            Global.TrimZeroStock = trimZero;
            Global.dtGenerateResult = new DataTable();
            using (UiApp app = new UiApp(() => new Form()))
            {
                // ShowDialog returns a function that waits for the dialog, and calling it at once
                // blocks until the form closes itself after generating.
                app.ShowDialog(() => new FormProcessGenerateReport("2026-12-13", "2026-12-07", "2026-11-13", "1", store, store,
                    item, new List<string> { "S", "M" }, "DEMO"))();
            }
            return Global.dtGenerateResult;
        }

        private static string Rows(DataTable table)
        {
            // The store prefix appears only when the table has a Store column, which the ALL runs
            // produce; S01:A100=5/3/8 reads as S 5, M 3 and a total of 8.
            return string.Join(" ", table.Rows.Cast<DataRow>().Select(r =>
                (table.Columns.Contains("Store") ? r["Store"] + ":" : "") + r["ItemNo"] + "=" + r["S"] + "/" + r["M"] + "/" + r["Total"]));
        }

        [Fact]
        public void GenerateShowsTheStockPerVariantInTheMainWindow()
        {
            TestDb db = new TestDb();
            db.Exec(Data);
            using (UiApp app = db.OpenMain())
            {
                Form main = app.Main;
                app.Do(() =>
                {
                    UiApp.Find(main, "txtLocation").Text = "S01";
                    ((DateTimePicker)UiApp.Find(main, "dtpAsOf")).Value = new DateTime(2026, 12, 13);
                    UiApp.Find(main, "txtVariantCodes").Text = "S,M";
                    ((Button)UiApp.Find(main, "btnGenerate")).PerformClick();
                });
                DataTable shown = app.Do(() => (DataTable)((DataGridView)UiApp.Find(main, "dgvResult")).DataSource);
                // Same rather than Equal: the grid is bound to the very table the report left in
                // Global.
                Assert.Same(Global.dtGenerateResult, shown);
                Assert.Equal(new[] { "Brand", "Category", "ItemType", "ItemNo", "Price", "S", "M", "Total" },
                    shown.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                // A100 shows S 5 because its S entry of 100 is dated after the as-of date; C300
                // nets 1 and -1 to zero but still gets a row.
                Assert.Equal("B200=2/0/2 A100=5/3/8 C300=0/0/0", Rows(shown));
            }
        }

        [Fact]
        public void FormulaTakesAwayTheSalesLinesInsideItsWindowOnly()
        {
            TestDb db = new TestDb();
            db.Exec(Data + @"INSERT INTO [DEMO$Sales Line] VALUES ('A100', 'S', 'S01', '2026-12-10', 1),
                ('A100', 'S', 'S01', '2026-12-01', 2), ('A100', 'M', 'S01', '2026-12-20', 3), ('A100', 'M', '960', '2026-12-10', 4);");

            // Retail with the formula gives A100 S 5 minus the 1 sold inside the window, so 4.
            // Non-retail also takes away the earlier 2, giving 2. The M line of 3 lies after the
            // as-of date and is never subtracted. Without the formula the sales lines are ignored,
            // and ALL gives 960 an M of 40 - 4 = 36.
            Assert.Equal("B200=2/0/2 A100=4/3/7 C300=0/0/0", Rows(Report("S01", "", formula: true)));
            Assert.Equal("B200=2/0/2 A100=2/3/5 C300=0/0/0", Rows(Report("S01", "", formula: true, retail: false)));
            Assert.Equal("B200=2/0/2 A100=5/3/8 C300=0/0/0", Rows(Report("S01", "", retail: false)));
            Assert.Equal("960:A100=50/36/86 S01:A100=4/3/7 S01:B200=2/0/2 S01:C300=0/0/0", Rows(Report("ALL", "", formula: true)));
        }

        [Fact]
        public void AllGivesARowPerLocation()
        {
            TestDb db = new TestDb();
            db.Exec(Data);
            // ALL totals per location: 960 gives 50/40/90 and S01 keeps the same rows as a run for
            // one store.
            Assert.Equal("960:A100=50/40/90 S01:A100=5/3/8 S01:B200=2/0/2 S01:C300=0/0/0", Rows(Report("ALL", "")));
        }

        [Fact]
        public void AFailedQueryOrConnectionIsShownOnceAndTheFormCloses()
        {
            TestDb db = new TestDb();
            db.Exec(Data);
            FailedReport("X"); // company X has no tables: the query fails in the background
            Directory.Delete(Path.Combine(db.Folder, "data"), true);
            FailedReport("DEMO"); // no database: the connection fails when the form loads
        }

        private static void FailedReport(string company)
        {
            using (UiApp app = new UiApp(() => new Form()))
            {
                Func<DialogResult> closed = app.ShowDialog(() => new FormProcessGenerateReport("2026-12-13", "2026-12-07",
                    "2026-11-13", "1", "S01", "S01", "", new List<string> { "S", "M" }, company));
                // The error box keeps the form open; closing it and then waiting on closed() shows
                // the form ends on its own instead of hanging.
                Assert.Equal("Error", app.CloseMessageBox());
                closed();
            }
        }

        [Fact]
        public void ItemFilterAndTrimZeroDropTheRightRows()
        {
            TestDb db = new TestDb();
            db.Exec(Data);
            // TrimZeroStock drops C300, whose stock is zero. "a1*" matches A100 regardless of
            // case. "C*" matches only C300, which is then trimmed, so nothing is left. With ALL
            // the filter applies at every location.
            Assert.Equal("B200=2/0/2 A100=5/3/8", Rows(Report("S01", "", trimZero: true)));
            Assert.Equal("A100=5/3/8", Rows(Report("S01", "a1*")));
            Assert.Equal("", Rows(Report("S01", "C*", trimZero: true)));
            Assert.Equal("960:A100=50/40/90 S01:A100=5/3/8", Rows(Report("ALL", "A*", trimZero: true)));
        }
    }
}
