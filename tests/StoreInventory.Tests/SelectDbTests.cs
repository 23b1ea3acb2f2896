/*
 * Checks the database settings dialog and one table join helper, both of which work on the static
 * fields of Global. Each dialog test first calls ResetGlobal so every field holds a known old
 * value, then opens FormSelectDB modally, edits its text boxes on the UI thread through UiApp and
 * presses OK or Cancel. Afterwards it reads the fields back by name through reflection to see
 * which ones the dialog wrote. The join test builds two small tables by hand and checks the
 * columns, row order and nulls of a left join.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace StoreInventory.Tests
{
    public class SelectDbTests
    {
        /// <summary>
        /// Each country code prefixes one name in every pair of Fields.
        /// </summary>
        private static readonly string[] Countries = { "ID", "MY", "SG" };
        /// <summary>
        /// Each pair maps a text box suffix to a Global field suffix; for example Server under ID
        /// is box txtID_Server and field ID_DbServer.
        /// </summary>
        private static readonly string[][] Fields =
        {
            new[] { "Server", "DbServer" }, new[] { "Database", "DbName" }, new[] { "User", "DbUser" }, new[] { "Password", "DbPassword" },
            new[] { "Company1", "Company1" }, new[] { "Company2", "Company2" }, new[] { "Company3", "Company3" }, new[] { "Company4", "Company4" },
        };

        /// <summary>
        /// Reads a public static string field of Global by its exact name; a wrong name makes
        /// GetField return null and the test throw.
        /// </summary>
        private static string GlobalField(string name)
        {
            return (string)typeof(Global).GetField(name).GetValue(null);
        }

        /// <summary>
        /// Puts all 24 country fields, ChType and the country into known values so a test can tell
        /// which ones the dialog changed.
        /// </summary>
        private static void ResetGlobal()
        {
            foreach (string c in Countries)
                foreach (string[] f in Fields) typeof(Global).GetField(c + "_" + f[1]).SetValue(null, "old");
            Global.ChType = "old,list";
            Global.ChTypeArray = Global.ChType.Split(',');
            Global.SelectedCountry = Global.CountryCode.ID;
        }

        [Fact]
        public void OkWritesEveryFieldToGlobal()
        {
            ResetGlobal();
            using (UiApp app = new UiApp(() => new Form()))
            {
                Func<DialogResult> result = app.ShowDialog(() => new FormSelectDB());
                Form dialog = app.WaitFor<FormSelectDB>();
                app.Do(() =>
                {
                    // The dialog loads the current Global values into its boxes.
                    Assert.Equal("old", UiApp.Find(dialog, "txtMY_Company2").Text);
                    foreach (string c in Countries)
                        foreach (string[] f in Fields) UiApp.Find(dialog, "txt" + c + "_" + f[0]).Text = c + f[0];
                    UiApp.Find(dialog, "txtChType").Text = ",Shop,Outlet";
                    ((ComboBox)UiApp.Find(dialog, "comboBox1")).SelectedIndex = 2;
                });
                app.Click(dialog, "btnOK");
                Assert.Equal(DialogResult.OK, result());
            }
            foreach (string c in Countries)
                foreach (string[] f in Fields) Assert.Equal(c + f[0], GlobalField(c + "_" + f[1]));
            Assert.Equal(",Shop,Outlet", Global.ChType);
            // The leading comma yields an empty first entry in the split array.
            Assert.Equal(new[] { "", "Shop", "Outlet" }, Global.ChTypeArray);
            Assert.Equal(Global.CountryCode.SG, Global.SelectedCountry);
        }

        [Fact]
        public void EmptyChTypeTakesTheDefaultList()
        {
            ResetGlobal();
            using (UiApp app = new UiApp(() => new Form()))
            {
                Func<DialogResult> result = app.ShowDialog(() => new FormSelectDB());
                Form dialog = app.WaitFor<FormSelectDB>();
                app.Do(() => UiApp.Find(dialog, "txtChType").Text = "");
                app.Click(dialog, "btnOK");
                Assert.Equal(DialogResult.OK, result());
            }
            // An empty box stores this default list, whose index 0 is the empty entry before the
            // first comma, so "Retail" sits at index 1.
            Assert.Equal(",Retail,Wholesale,Event,,Ecomm", Global.ChType);
            Assert.Equal("Retail", Global.ChTypeArray[1]);
        }

        [Fact]
        public void RefusedChTypeAndCancelLeaveGlobalAsItWas()
        {
            ResetGlobal();
            using (UiApp app = new UiApp(() => new Form()))
            {
                Func<DialogResult> result = app.ShowDialog(() => new FormSelectDB());
                Form dialog = app.WaitFor<FormSelectDB>();
                app.Do(() =>
                {
                    UiApp.Find(dialog, "txtID_Server").Text = "new";
                    UiApp.Find(dialog, "txtChType").Text = "Retail";
                });
                app.Click(dialog, "btnOK");
                // "Retail" without a leading comma is refused with an error box while the dialog
                // stays open. Even the server box was not written, so the check runs before any
                // field is saved.
                Assert.Equal("ERROR", app.CloseMessageBox());
                Assert.True(app.Do(() => dialog.Visible));
                Assert.Equal("old", Global.ID_DbServer);
                Assert.Equal("old,list", Global.ChType);

                // A valid value followed by Cancel must still leave Global unchanged.
                app.Do(() => UiApp.Find(dialog, "txtChType").Text = ",Retail");
                app.Click(dialog, "btnCancel");
                Assert.Equal(DialogResult.Cancel, result());
            }
            Assert.Equal("old", Global.ID_DbServer);
            Assert.Equal("old,list", Global.ChType);
        }

        [Fact]
        public void LeftJoinKeepsEveryFirstRowAndEachMatch()
        {
            DataTable first = new DataTable();
            first.Columns.Add("ItemNo");
            first.Columns.Add("Pat1", typeof(int));
            first.Rows.Add("A", 1);
            first.Rows.Add("B", 2);
            DataTable second = new DataTable();
            second.Columns.Add("S", typeof(int));
            second.Columns.Add("ItemNo");
            second.Columns.Add("M", typeof(int));
            second.Rows.Add(5, "A", 6);
            second.Rows.Add(7, "A", 8);
            second.Rows.Add(9, "C", 10);

            // A and B come from first, the two A rows and the C row from second.
            DataTable joined = Global.JoinTwoDataTablesOnOneColumn(first, second, "ItemNo", Global.JoinType.Left);

            // The columns of first come before those of second, which loses its copy of the join
            // column.
            Assert.Equal(new[] { "ItemNo", "Pat1", "S", "M" }, joined.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(3, joined.Rows.Count);
            // A is repeated once per match, in the order of second; B has no match and gets DBNull
            // for S and M; C, found only in second, is dropped.
            Assert.Equal(new object[] { "A", 1, 5, 6 }, joined.Rows[0].ItemArray);
            Assert.Equal(new object[] { "A", 1, 7, 8 }, joined.Rows[1].ItemArray);
            Assert.Equal(new object[] { "B", 2, DBNull.Value, DBNull.Value }, joined.Rows[2].ItemArray);
        }
    }
}
