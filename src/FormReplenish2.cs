/*
 * Keeps per-item replenishment patterns for the location in FormMain.selectedLocation and turns
 * them into replenishment quantities against a chosen source warehouse. On the first tab, a grid
 * click copies a pattern row into the entry boxes, and New, Edit, Save and Cancel switch the boxes
 * between locked and editable through the isNew and isEdit flags; Save then updates or inserts
 * that row. On the second tab, Calculate joins the pattern rows with a copy of
 * Global.dtGenerateResult and with the source warehouse's stock from a templated query, then
 * derives seven RO values per item. Save RO writes them into the buffer table, keyed by item,
 * location and source, and does nothing until Calculate has filled dtJoinWithWH. All queries share
 * the open connection FormMain.SQLConn2, and Calculate rewrites the shared list
 * FormMain.selectedVariantCodes in place for a while before restoring it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace StoreInventory
{
    public partial class FormReplenish2 : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Source warehouse stock from BuildQueryString; every column except ItemNo is renamed with
        /// a trailing ʷ.
        /// </summary>
        private DataTable dtPopulateWh;
        /// <summary>
        /// Pattern rows for the current location, with columns ItemNo and Pat1 to Pat7 in that
        /// order. They back the first grid and are the left side of the join in Calculate, which
        /// relies on Load having filled them.
        /// </summary>
        private DataTable dtPatternItem;
        private DataTable dtFilterResult;
        /// <summary>
        /// Result of the last Calculate, laid out as ItemNo, seven pattern, seven generated, seven
        /// source and seven RO columns. Save RO reads it by those positions.
        /// </summary>
        private DataTable dtJoinWithWH;
        /// <summary>
        /// Source code taken from the lookup when Calculate runs. Both the warehouse query and Save
        /// RO use it, so Save RO keys on the source that was in place at the last Calculate, not on
        /// the lookup's current value.
        /// </summary>
        private string selectedWarehouse = "";

        public FormReplenish2()
        {
            InitializeComponent();
        }

        private void PopulateLocationSrc()
        {
            // Runs only while the lookup has no data source, so later calls keep the user's
            // current choice.
            if (glLocationSrc.Properties.DataSource == null)
            {
                string loc = "[" + FormMain.selectedCompany + "$Location$e760f782-6e13-4b73-8ca5-e7661303279a]";
                string sql = "SELECT Code FROM " + loc + " WHERE [Channel Type] = 4 ORDER BY Code";
                SqlCommand cmd = new SqlCommand(sql, FormMain.SQLConn2);
                SqlDataReader dtr = cmd.ExecuteReader();
                DataTable dt = new DataTable();
                dt.Load(dtr);
                dtr.Close();

                glLocationSrc.Properties.DataSource = dt;
                glLocationSrc.Properties.DisplayMember = "Code";
                glLocationSrc.Properties.ValueMember = "Code";
                glLocationSrc.EditValue = "960";
            }
        }

        // Show variant pivot in stock times
        private string MainPivotSelect(List<string> l)
        {
            // For codes ["S","M"] this yields "cast(isnull(MAINPIVOT.[S],0) as int) as [S],
            // cast(isnull(MAINPIVOT.[M],0) as int) as [M], ", and the trailing comma is left in
            // place for whatever the template puts after it.
            string display = "";
            foreach (string label in l)
            {
                display += "cast(isnull(MAINPIVOT.[" + label + "],0) as int) as [" + label + "], ";
            }
            return display;
        }

        // Sum the variant value
        private string SumIsNull(List<string> l)
        {
            // For ["S","M"] this gives "SUM(ISNULL(A.[S],0)) AS [S], SUM(ISNULL(A.[M],0)) AS [M]".
            string display = "";
            foreach (string label in l)
            {
                display += "SUM(ISNULL(A.[" + label + "],0)) AS [" + label + "], ";
            }
            // Drops the final ", ". An empty list makes the length -2, so Substring throws
            // ArgumentOutOfRangeException.
            display = display.Substring(0, display.Length - 2);
            return display;
        }

        // Build variant pivot
        private string BuildVariantPivot(List<string> l)
        {
            // For ["S","M"] this gives "[S],[M]", the column list for the pivot. An empty list
            // throws on the Substring below.
            string display = "";
            foreach (string label in l)
            {
                display += "[" + label + "],";
            }
            display = display.Substring(0, display.Length - 1);
            return display;
        }

        // Build query string
        public string BuildQueryString()
        {
            // Fills the placeholders of the QueryShopILE resource with the variant list, the store
            // and location (both selectedWarehouse), the company and the as-of date as yyyy-MM-dd.
            // All values go into the text directly and are not sent as parameters.
            string str = Properties.Resources.QueryShopILE;
            // Remove line breaks
            str = str.Replace("\r\n", " ");
            str = str.Replace("@MAINPIVOTSELECT@", MainPivotSelect(FormMain.selectedVariantCodes));
            str = str.Replace("@SUMISNULL@", SumIsNull(FormMain.selectedVariantCodes));
            str = str.Replace("@STORE@", selectedWarehouse);
            str = str.Replace("@COMPANY@", FormMain.selectedCompany);
            str = str.Replace("@ASOFDATE@", FormMain.selectedDate.ToString("yyyy-MM-dd"));
            str = str.Replace("@VARIANTCODES@", BuildVariantPivot(FormMain.selectedVariantCodes));
            str = str.Replace("@LOCATION@", selectedWarehouse);
            str += "order by ITM.Brand, ITM.Category";
            // The order by clause is appended before this step, but it contains no placeholder, so
            // the replacement is unaffected.
            if (Global.TrimZeroStock)
                str = str.Replace("@TRIMZERO@", " and TOT.SaldoAkhir <> 0");
            else
                str = str.Replace("@TRIMZERO@", "");
            return str;
        }

        private void PopulateItemInWH()
        {
            // A new table on every call, so no columns from an earlier Calculate carry over.
            dtPopulateWh = new DataTable();
            string sql = BuildQueryString();
            SqlCommand cmd = new SqlCommand(sql, FormMain.SQLConn2);
            cmd.CommandTimeout = 10000;
            SqlDataReader dtr = cmd.ExecuteReader();
            dtPopulateWh.Load(dtr);
            dtr.Close();
            // Remove some columns
            dtPopulateWh.Columns.Remove("Brand");
            dtPopulateWh.Columns.Remove("Category");
            dtPopulateWh.Columns.Remove("ItemType");
            dtPopulateWh.Columns.Remove("Price");
            foreach (DataColumn column in dtPopulateWh.Columns)
            {
                // The ʷ suffix keeps the warehouse columns apart from the same-named variant
                // columns of the generated result when the two tables are joined on ItemNo.
                // Calculate depends on it to match codes and to remove "Totalʷ".
                if (column.ColumnName != "ItemNo")
                    column.ColumnName += "ʷ";
            }
        }

        public bool ValidateItemNo(string sItemNo)
        {
            // True as soon as the query returns at least one row for the item number.
            bool b = false;
            string sql = "";
            SqlCommand cmd;
            SqlDataReader dtr = null;

            sql = string.Format("SELECT No_ FROM [{0}$Item] WHERE No_ = @ItemNo",
                FormMain.selectedCompany);
            cmd = new SqlCommand(sql, FormMain.SQLConn2);
            cmd.CommandTimeout = 10000;
            cmd.Parameters.AddWithValue("@ItemNo", sItemNo);
            dtr = cmd.ExecuteReader();
            if (dtr.HasRows) b = true;
            dtr.Close();
            return b;
        }

        /// <summary>
        /// Loads the pattern rows for the main form's location and binds them to the first grid.
        /// Column order matters, because loadText and the Calculate arithmetic address the columns
        /// by index.
        /// </summary>
        public void PopulatePattern()
        {
            dtPatternItem = new DataTable();
            string sql = "";
            SqlCommand cmd;
            SqlDataReader dtr = null;

            sql = string.Format("SELECT [Item No] as ItemNo " +
                ",[Pat1], [Pat2], [Pat3], [Pat4], [Pat5], [Pat6], [Pat7] FROM [{0}$Replenishment Pattern Item] WHERE [Location Code] = @Location",
                FormMain.selectedCompany);
            cmd = new SqlCommand(sql, FormMain.SQLConn2);
            cmd.CommandTimeout = 10000;
            cmd.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
            dtr = cmd.ExecuteReader();
            dtPatternItem.Load(dtr);
            dgvPatItem.DataSource = dtPatternItem;
        }

        /// <summary>
        /// Applies the flag to every box and to Save and Cancel, then overrides the item box from
        /// the mode flags. Edit keeps the key locked, and New unlocks it. Because isNew is checked
        /// last, it wins if both flags are set.
        /// </summary>
        public void SetReadOnly(bool flag)
        {
            txtItem.Properties.ReadOnly = flag;
            if (isEdit) txtItem.Properties.ReadOnly = true;
            if (isNew) txtItem.Properties.ReadOnly = false;
            txtPat1.Properties.ReadOnly = flag;
            txtPat2.Properties.ReadOnly = flag;
            txtPat3.Properties.ReadOnly = flag;
            txtPat4.Properties.ReadOnly = flag;
            txtPat5.Properties.ReadOnly = flag;
            txtPat6.Properties.ReadOnly = flag;
            txtPat7.Properties.ReadOnly = flag;
            btnSave.Enabled = !flag;
            btnCancel.Enabled = !flag;
        }

        public void ClearFields()
        {
            // Pattern boxes go back to "0", matching their NullText, so Save never sends empty
            // pattern text.
            txtItem.Text = "";
            txtPat1.Text = "0";
            txtPat2.Text = "0";
            txtPat3.Text = "0";
            txtPat4.Text = "0";
            txtPat5.Text = "0";
            txtPat6.Text = "0";
            txtPat7.Text = "0";
        }

        private void FormReplenish2_Load(object sender, EventArgs e)
        {
            // Order matters here: the lookup and the pattern grid are filled first, then
            // everything is locked with both mode flags false, and then the boxes are cleared.
            PopulateLocationSrc();
            PopulatePattern();
            SetReadOnly(true);
            ClearFields();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // The flag is set before SetReadOnly so that the item box becomes editable.
            isNew = true;
            SetReadOnly(false);
            ClearFields();
            txtItem.Focus();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // The flag is set first so that the item box stays locked. The boxes keep whatever
            // loadText last copied from the grid.
            isEdit = true;
            SetReadOnly(false);
            txtPat1.Focus();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // With no item number, Save behaves like Cancel: the flags are reset and the boxes are
            // locked and cleared.
            if(txtItem.Text == "")
            {
                btnCancel.PerformClick();
                return;
            } 
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            bool updateError = false;
            // The row key is the main form's location, not the source chosen on the Calculate tab.
            string selLoc = FormMain.selectedLocation;
            string selItemNo = txtItem.Text;

            // Validate Item No_
            if (!ValidateItemNo(selItemNo))
            {
                MessageBox.Show("Item No_ " + selItemNo + " not exist!",
                    "Error!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtItem.Focus();
                Cursor.Current = Cursors.Default;
                return;
            }

            // Check if record exist
            string sql = string.Format("SELECT * FROM [{0}$Replenishment Pattern Item] WHERE [Item No] = @ItemNo " +
                "AND [Location Code] = @Location",
                FormMain.selectedCompany);
            SqlCommand cmd = new SqlCommand(sql, FormMain.SQLConn2);
            cmd.CommandTimeout = 10000;
            cmd.Parameters.AddWithValue("@ItemNo", selItemNo);
            cmd.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
            SqlDataReader dtr = cmd.ExecuteReader();
            // An existing row for item and location is updated; otherwise a new row is inserted.
            // The reader is closed before the next command runs on the shared connection.
            if (dtr.Read())
            {
                dtr.Close();
                // Prepare update string
                string colname = "";
                // For i = 1 to 7 this builds "[Pat1] = @Pat1, ... [Pat7] = @Pat7" after the last
                // ", " is trimmed.
                for (int i = 1; i < 8; i++)
                {
                    colname += string.Format("[Pat{0}] = @Pat{0}, ", i);
                }
                colname = colname.Substring(0, colname.Length - 2);
                string commandText = String.Format("UPDATE [{0}$Replenishment Pattern Item] SET {1} " +
                    "WHERE [Item No] = @ItemNo " +
                    "AND [Location Code] = @Location",
                    FormMain.selectedCompany, colname);
                try
                {
                    SqlCommand command = new SqlCommand(commandText, FormMain.SQLConn2);
                    command.CommandTimeout = 10000;
                    command.Parameters.AddWithValue("@ItemNo", selItemNo);
                    command.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
                    // Pattern values are sent as the text in the boxes, and the server converts
                    // them to the column type.
                    command.Parameters.AddWithValue("@Pat1", txtPat1.Text);
                    command.Parameters.AddWithValue("@Pat2", txtPat2.Text);
                    command.Parameters.AddWithValue("@Pat3", txtPat3.Text);
                    command.Parameters.AddWithValue("@Pat4", txtPat4.Text);
                    command.Parameters.AddWithValue("@Pat5", txtPat5.Text);
                    command.Parameters.AddWithValue("@Pat6", txtPat6.Text);
                    command.Parameters.AddWithValue("@Pat7", txtPat7.Text);
                    command.ExecuteNonQuery();
                    command.Dispose();
                    command = null;
                }
                catch (SqlException exc)
                {
                    // Only SqlException is caught here. Any other exception leaves the handler
                    // before the mode reset below.
                    MessageBox.Show(exc.ToString(),
                        "Update failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    updateError = true;
                }
            }
            else
            {
                dtr.Close();
                // Prepare insert clause
                string colname = "[Item No], [Location Code], ";
                // Gives "[Item No], [Location Code], [Pat1], ... [Pat7]", in the same order as the
                // values in coldata.
                for (int i = 1; i < 8; i++)
                {
                    colname += string.Format("[Pat{0}], ", i);
                }
                colname = colname.Substring(0, colname.Length - 2);
                string coldata = "@ItemNo, @Location, @Pat1, @Pat2, @Pat3, @Pat4, @Pat5, @Pat6, @Pat7";
                // Insert new record
                string commandText = String.Format("INSERT INTO [{0}$Replenishment Pattern Item] ({1}) VALUES ({2})",
                    FormMain.selectedCompany, colname, coldata);
                try
                {
                    SqlCommand command = new SqlCommand(commandText, FormMain.SQLConn2);
                    command.CommandTimeout = 10000;
                    command.Parameters.AddWithValue("@ItemNo", selItemNo);
                    command.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
                    command.Parameters.AddWithValue("@Pat1", txtPat1.Text);
                    command.Parameters.AddWithValue("@Pat2", txtPat2.Text);
                    command.Parameters.AddWithValue("@Pat3", txtPat3.Text);
                    command.Parameters.AddWithValue("@Pat4", txtPat4.Text);
                    command.Parameters.AddWithValue("@Pat5", txtPat5.Text);
                    command.Parameters.AddWithValue("@Pat6", txtPat6.Text);
                    command.Parameters.AddWithValue("@Pat7", txtPat7.Text);
                    command.ExecuteNonQuery();
                    command.Dispose();
                    command = null;
                }
                catch (SqlException exc)
                {
                    MessageBox.Show(exc.ToString(),
                        "Insert failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    updateError = true;
                }
            }
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            // The success message is skipped after a caught error, but the reset, the grid reload
            // and the lock still run.
            if (!updateError)
            {
                MessageBox.Show("All records updated successfully!", "Information",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            isNew = false;
            isEdit = false;
            PopulatePattern();
            SetReadOnly(true);
            ClearFields();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            isNew = false;
            isEdit = false;
            SetReadOnly(true);
            ClearFields();
        }

        /// <summary>
        /// Mode flags read by SetReadOnly. New, Save and Cancel set or clear them.
        /// </summary>
        bool isNew = false;
        bool isEdit = false;

        private void loadText()
        {
            // A negative handle means no data row is focused (for example, an empty grid), so the
            // boxes keep their contents.
            int index = dgvPatItemView.FocusedRowHandle;
            if (index < 0) return;
            DataRow row = dgvPatItemView.GetDataRow(index);
            if (row == null) return;
            // Copies by position: column 0 is ItemNo and columns 1 to 7 are Pat1 to Pat7, as
            // loaded by PopulatePattern.
            txtItem.Text = row[0].ToString();
            txtPat1.Text = row[1].ToString();
            txtPat2.Text = row[2].ToString();
            txtPat3.Text = row[3].ToString();
            txtPat4.Text = row[4].ToString();
            txtPat5.Text = row[5].ToString();
            txtPat6.Text = row[6].ToString();
            txtPat7.Text = row[7].ToString();
        }

        private void dgvPatItemView_Click(object sender, EventArgs e)
        {
            loadText();
        }

        private void btnCalc_Click(object sender, EventArgs e)
        {
            // Rebuilds the calculation grid from scratch. Clearing the columns lets the grid
            // regenerate them from the new table.
            Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // clear
            dgvCalc.DataSource = null;
            dgvCalcView.Columns.Clear();
            // selected warehouse
            selectedWarehouse = glLocationSrc.EditValue.ToString();

            // copy generated table result
            dtFilterResult = Global.dtGenerateResult.Copy();
            // Remove some columns
            dtFilterResult.Columns.Remove("Brand");
            dtFilterResult.Columns.Remove("Category");
            dtFilterResult.Columns.Remove("ItemType");
            dtFilterResult.Columns.Remove("Price");
            dtFilterResult.Columns.Remove("Total");

            // join pattern item with generated result
            DataTable dt = Global.JoinTwoDataTablesOnOneColumn(dtPatternItem, dtFilterResult,
                "ItemNo", Global.JoinType.Left);

            // get warehouse item
            PopulateItemInWH();
            // remove column total
            dtPopulateWh.Columns.Remove("Totalʷ");
            // The codes normally carry no ʷ, since the block below adds it and then removes it
            // again. The check stops the suffix from being added twice. It throws if the list is
            // empty.
            if (!FormMain.selectedVariantCodes[0].Contains("ʷ"))
            {
                // add "ʷ" symbol to all active variantcodes
                for (int i = FormMain.selectedVariantCodes.Count - 1; i >= 0; i--)
                {
                    FormMain.selectedVariantCodes[i] += "ʷ";
                }
                // remove unused variantcode in warehouse tables
                int last_columns = dtPopulateWh.Columns.Count - 1;
                // Runs backwards so that RemoveAt does not shift columns not yet visited. Contains
                // tests for a substring, so column "Lʷ" survives when only "XL" is selected,
                // because "XLʷ" contains "Lʷ".
                for (int k = last_columns; k >= 0; k--)
                {
                    if (dtPopulateWh.Columns[k].ColumnName != "ItemNo")
                    {
                        bool contains = false;
                        foreach (string s in FormMain.selectedVariantCodes)
                        {
                            if (s.Contains(dtPopulateWh.Columns[k].ColumnName))
                            {
                                contains = true;
                                break;
                            }
                        }
                        if (contains == false) dtPopulateWh.Columns.RemoveAt(k);
                    }
                }
                // remove "ʷ" symbol from all active variantcodes
                for (int i = FormMain.selectedVariantCodes.Count - 1; i >= 0; i--)
                {
                    // Removes the last character, which is the ʷ added above, so the shared list
                    // is back to its earlier contents.
                    int iLength = FormMain.selectedVariantCodes[i].Length;
                    FormMain.selectedVariantCodes[i] =
                        FormMain.selectedVariantCodes[i].Substring(0, iLength - 1);
                }
            }

            // join with warehouse item
            dtJoinWithWH = Global.JoinTwoDataTablesOnOneColumn(dt, dtPopulateWh,
                "ItemNo", Global.JoinType.Left);
            // replace empty data with 0
            foreach (DataRow row in dtJoinWithWH.Rows)
            {
                // A left join leaves DBNull where there is no match. DBNull prints as "", and
                // replacing it with 0 keeps Convert.ToInt16 below from throwing
                // InvalidCastException.
                for (int i = dtJoinWithWH.Columns.Count - 1; i >= 0; i--)
                {
                    if (row[i].ToString() == "") row[i] = 0;
                }
            }

            // RO1 to RO7 are added last, so they sit at positions 22 to 28 only when the joined
            // table had exactly 22 columns.
            for (int i = 0; i < 7; i++)
            {
                string colname = $"RO{i + 1}";
                dtJoinWithWH.Columns.Add(colname, typeof(string));
            }

            // final calculation
            foreach (DataRow row in dtJoinWithWH.Rows)
            {
                for (int i = 0; i < 7; i++)
                {
                    // Reads by position: columns 1 to 7 are the pattern table's Pat values, 8 to
                    // 14 the generated result's variants, and 15 to 21 the source warehouse's ʷ
                    // columns. Values beyond Int16 range throw OverflowException.
                    Int16 whstock = Convert.ToInt16(row[8 + i]);
                    Int16 movfact = Convert.ToInt16(row[1 + i]);
                    Int16 pattern = Convert.ToInt16(row[15 + i]);
                    // The result is min(col 15+i, col 1+i - col 8+i) when col 8+i is the smaller
                    // one, and 0 otherwise. For example, with 5 in the pattern column, 2 in the
                    // generated column and 4 in the source column, the gap is 3, which is less
                    // than 4, so RO is 3. With a source value of 1 it would be 1. A generated
                    // value of 6 gives 0.
                    if (whstock < movfact)
                    {
                        int qty = movfact - whstock;
                        if (pattern < qty)
                        {
                            // The RO columns are strings, so the integer is stored as its text.
                            row[22 + i] = pattern;
                        }
                        else
                        {
                            row[22 + i] = qty;
                        }
                    }
                    else row[22 + i] = 0;
                }
            }

            dgvCalc.DataSource = dtJoinWithWH;
            dgvCalcView.BestFitColumns();
            // Column 0 (ItemNo) gets a fixed width that overrides its best fit.
            dgvCalcView.Columns[0].Width = 100;
            for (int i = 1; i <= 7; i++)
            {
                // The two-line caption uses the 40-pixel header height set on the view. It needs
                // at least seven variant codes in the list.
                dgvCalcView.Columns[i].Caption = $"Pat{i}\n{FormMain.selectedVariantCodes[i-1]}";
                dgvCalcView.Columns[i].AppearanceHeader.TextOptions.HAlignment =
                    DevExpress.Utils.HorzAlignment.Center;
                dgvCalcView.Columns[i].AppearanceCell.TextOptions.HAlignment =
                    DevExpress.Utils.HorzAlignment.Center;
            }
            // Throws if the table has fewer than 29 columns.
            for (int i = 8; i <= 28; i++)
            {
                dgvCalcView.Columns[i].AppearanceHeader.TextOptions.HAlignment =
                    DevExpress.Utils.HorzAlignment.Center;
                dgvCalcView.Columns[i].AppearanceCell.TextOptions.HAlignment =
                    DevExpress.Utils.HorzAlignment.Center;
            }
            Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void dgvCalcView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Only the focused row is colored. The color comes from a column's position in each
            // block of seven, so columns 1, 8, 15 and 22 (the first variant's pattern, generated,
            // source and RO values) all get #87CEEB. Column 16, for example, gives i = 2 and 2 +
            // 14, so it gets #32CD32. Column 0 is never colored.
            if (e.RowHandle == dgvCalcView.FocusedRowHandle)
            {
                for (int i = 0; i < 4; i++)
                {
                    int columns = i * 7;
                    // Column MovFact
                    if (e.Column.AbsoluteIndex == 1 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#87CEEB");
                    // Column WH
                    if (e.Column.AbsoluteIndex == 2 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#32CD32");
                    // Column Pattern
                    if (e.Column.AbsoluteIndex == 3 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#BA55D3");
                    // Column RO
                    if (e.Column.AbsoluteIndex == 4 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#F08080");
                    // Column WH Src
                    if (e.Column.AbsoluteIndex == 5 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#4682B4");
                    // Column Src Pattern
                    if (e.Column.AbsoluteIndex == 6 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#9ACD32");
                    // Column Src RO
                    if (e.Column.AbsoluteIndex == 7 + columns)
                        e.Appearance.BackColor = ColorTranslator.FromHtml("#40E0D0");
                }
            }
        }

        /// <summary>
        /// Saves the last Calculate result. Each row upserts one buffer record keyed by item, the
        /// main form's location and the source stored at Calculate time.
        /// </summary>
        private void btnSaveCalc_Click(object sender, EventArgs e)
        {
            // can't be null
            if (dtJoinWithWH == null) return;
            // can't be empty
            if (dtJoinWithWH.Rows.Count == 0) return;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            bool error = false;

            // Save
            foreach (DataRow row in dtJoinWithWH.Rows)
            {
                // Column 0 is ItemNo, which is the first column of the join.
                string sItemNo = row[0].ToString();
                string sql = String.Format("SELECT * FROM [{0}$Replenishment Buffer] " +
                    "WHERE [Item No_] = @ItemNo AND [Location Code] = @Location AND [Repl_ Souurce] = @Source",
                FormMain.selectedCompany);
                SqlCommand cmd = new SqlCommand(sql, FormMain.SQLConn2);
                cmd.CommandTimeout = 10000;
                cmd.Parameters.AddWithValue("@ItemNo", sItemNo);
                cmd.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
                cmd.Parameters.AddWithValue("@Source", selectedWarehouse);
                SqlDataReader dtr = cmd.ExecuteReader();
                // already exist
                if (dtr.Read())
                {
                    dtr.Close();
                    string colname = "";
                    // Builds "[Variant 1] = @Variant1, [WH 1] = @WH1, [RO 1] = @RO1, ..." for
                    // seven triples, then trims the trailing ", ".
                    for (int i = 1; i < 8; i++)
                    {
                        colname += $"[Variant {i}] = @Variant{i}, [WH {i}] = @WH{i}, [RO {i}] = @RO{i}, ";
                    }
                    colname = colname.Substring(0, colname.Length - 2);
                    string commandText = String.Format("UPDATE [{0}$Replenishment Buffer] SET {1} " +
                    "WHERE [Item No_] = @ItemNo AND [Location Code] = @Location AND [Repl_ Souurce] = @Source",
                        FormMain.selectedCompany, colname);
                    try
                    {
                        SqlCommand command = new SqlCommand(commandText, FormMain.SQLConn2);
                        command.CommandTimeout = 10000;
                        command.Parameters.AddWithValue("@ItemNo", sItemNo);
                        command.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
                        command.Parameters.AddWithValue("@Source", selectedWarehouse);
                        for (int i = 1; i < 8; i++)
                        {
                            // The variant codes are read from the shared list at save time, while
                            // WH i takes column 14+i (15 to 21, the source columns) and RO i takes
                            // column 21+i (22 to 28).
                            command.Parameters.AddWithValue("@Variant" + i.ToString(), FormMain.selectedVariantCodes[i-1]);
                            command.Parameters.AddWithValue("@WH" + i.ToString(), row[14 + i]);
                            command.Parameters.AddWithValue("@RO" + i.ToString(), row[21 + i]);
                        }
                        command.ExecuteNonQuery();
                        command.Dispose();
                        command = null;
                    }
                    catch (SqlException exc)
                    {
                        // A failure is reported for each row and the loop goes on, so earlier and
                        // later rows can still be saved.
                        MessageBox.Show(exc.ToString(),
                            "Update failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        error = true;
                    }
                }
                else // not exist yet
                {
                    dtr.Close();
                    // Prepare insert clause
                    string colname = "[Item No_], [Location Code], [Repl_ Souurce], ";
                    for (int i = 1; i < 8; i++)
                    {
                        // Gives "[Item No_], [Location Code], [Repl_ Souurce]" followed by seven
                        // Variant, WH and RO triples, matching the parameter order in coldata.
                        colname += $"[Variant {i}], [WH {i}], [RO {i}], ";
                    }
                    colname = colname.Substring(0, colname.Length - 2);
                    string coldata = "@ItemNo, @Location, @Source, ";
                    for (int i = 1; i < 8; i++)
                    {
                        coldata += $"@Variant{i}, @WH{i}, @RO{i}, ";
                    }
                    coldata = coldata.Substring(0, coldata.Length - 2);
                    string commandText = String.Format("INSERT INTO [{0}$Replenishment Buffer] ({1}) VALUES ({2})",
                        FormMain.selectedCompany, colname, coldata);
                    try
                    {
                        SqlCommand command = new SqlCommand(commandText, FormMain.SQLConn2);
                        command.CommandTimeout = 10000;
                        command.Parameters.AddWithValue("@ItemNo", sItemNo);
                        command.Parameters.AddWithValue("@Location", FormMain.selectedLocation);
                        command.Parameters.AddWithValue("@Source", selectedWarehouse);
                        for (int i = 1; i < 8; i++)
                        {
                            command.Parameters.AddWithValue("@Variant" + i.ToString(), FormMain.selectedVariantCodes[i-1]);
                            command.Parameters.AddWithValue("@WH" + i.ToString(), row[14 + i]);
                            command.Parameters.AddWithValue("@RO" + i.ToString(), row[21 + i]);
                        }
                        command.ExecuteNonQuery();
                        command.Dispose();
                        command = null;
                    }
                    catch (SqlException exc)
                    {
                        MessageBox.Show(exc.ToString(),
                            "Insert failed!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        error = true;
                    }
                }
            }

            Cursor.Current = Cursors.Default;
            // The success message appears only if no row raised an SqlException.
            if (!error)
            {
                MessageBox.Show("All records updated successfully!", "Information",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
