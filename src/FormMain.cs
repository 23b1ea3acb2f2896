/*
 * Shows the main window and connects it to the other forms through static fields. On first show,
 * and again from the Database button, SelectDatabase runs FormSelectDB, reads the chosen country's
 * settings from Global, reopens the shared SqlConnection and refills the company and channel-type
 * lists. Generate and Replenishment both call SetSelection first, so the fields that the other
 * forms read match the window, and then open their dialog modally. Generate also clears
 * Global.dtGenerateResult beforehand and binds whatever table it holds to the grid afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace StoreInventory
{
    public partial class FormMain : XtraForm
    {
        // What the other forms read: the login, the open connection and the window's choices.
        public static string cUserId = "";
        public static string cPassword = "";
        public static SqlConnection SQLConn2;
        public static string selectedCompany = "";
        public static string selectedLocation = "";
        public static DateTime selectedDate = DateTime.Today;
        public static List<string> selectedVariantCodes = new List<string>();
        public static bool isRetail = true;
        public static bool bUseFormula = false;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            SelectDatabase();
        }

        private void btnDatabase_Click(object sender, EventArgs e)
        {
            SelectDatabase();
        }

        // Shows the database settings; after OK, connects to the selected country's database.
        private void SelectDatabase()
        {
            using (FormSelectDB form = new FormSelectDB())
            {
                // On Cancel the method returns before anything changes, so the old connection,
                // credentials and lists stay as they were.
                if (form.ShowDialog(this) != DialogResult.OK) return;
            }

            // Layout: slots 0 to 3 are server, database, user and password, and slots 4 to 7 are
            // the four company names. The default case covers ID.
            string[] db;
            switch (Global.SelectedCountry)
            {
                case Global.CountryCode.MY:
                    db = new[] { Global.MY_DbServer, Global.MY_DbName, Global.MY_DbUser, Global.MY_DbPassword,
                        Global.MY_Company1, Global.MY_Company2, Global.MY_Company3, Global.MY_Company4 };
                    break;
                case Global.CountryCode.SG:
                    db = new[] { Global.SG_DbServer, Global.SG_DbName, Global.SG_DbUser, Global.SG_DbPassword,
                        Global.SG_Company1, Global.SG_Company2, Global.SG_Company3, Global.SG_Company4 };
                    break;
                default:
                    db = new[] { Global.ID_DbServer, Global.ID_DbName, Global.ID_DbUser, Global.ID_DbPassword,
                        Global.ID_Company1, Global.ID_Company2, Global.ID_Company3, Global.ID_Company4 };
                    break;
            }
            cUserId = db[2];
            cPassword = db[3];

            try
            {
                // The old connection is closed before it is replaced. If Open then throws, the
                // message is shown and the method carries on, so SQLConn2 holds the new, unopened
                // connection and the lists below are still filled.
                if (SQLConn2 != null) SQLConn2.Close();
                SQLConn2 = new SqlConnection(string.Format("Data Source={0};Initial Catalog={1};User ID={2};Password={3}",
                    db[0], db[1], cUserId, cPassword));
                SQLConn2.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to connect to database!\n\rError: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            cmbCompany.Items.Clear();
            // Empty company slots are dropped, so the names A, "", B, "" give two items, A and B.
            cmbCompany.Items.AddRange(db.Skip(4).Where(c => c != "").ToArray());
            if (cmbCompany.Items.Count > 0) cmbCompany.SelectedIndex = 0;
            cmbChannelType.Items.Clear();
            cmbChannelType.Items.AddRange(Global.ChTypeArray);
            // Index 1 is selected only when there are at least two types. With fewer, nothing is
            // selected and SelectedIndex stays -1.
            if (cmbChannelType.Items.Count > 1) cmbChannelType.SelectedIndex = 1;
        }

        // Takes the window's choices into the fields that the other forms read.
        private void SetSelection()
        {
            selectedCompany = cmbCompany.Text;
            selectedLocation = txtLocation.Text;
            selectedDate = dtpAsOf.Value.Date;
            // Splits on commas, trims each part and drops the empty ones: " A, ,B " gives [A, B],
            // and an empty box gives an empty list.
            selectedVariantCodes = txtVariantCodes.Text.Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
            isRetail = chkRetail.Checked;
            bUseFormula = chkUseFormula.Checked;
            Global.TrimZeroStock = chkTrimZero.Checked;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            SetSelection();
            // A fresh table means that if the dialog does not fill it, the grid shows an empty
            // result instead of the previous one.
            Global.dtGenerateResult = new DataTable();
            // For an as-of date D, passes D, D minus 6 days and D minus 30 days as yyyy-MM-dd. The
            // channel type is passed as the combo's index, which can be "-1". The location is
            // passed twice.
            using (FormProcessGenerateReport form = new FormProcessGenerateReport(selectedDate.ToString("yyyy-MM-dd"),
                selectedDate.AddDays(-6).ToString("yyyy-MM-dd"), selectedDate.AddDays(-30).ToString("yyyy-MM-dd"),
                cmbChannelType.SelectedIndex.ToString(), selectedLocation, selectedLocation, txtItemFilter.Text,
                selectedVariantCodes, selectedCompany))
            {
                form.ShowDialog(this);
            }
            dgvResult.DataSource = Global.dtGenerateResult;
        }

        private void btnReplenish_Click(object sender, EventArgs e)
        {
            SetSelection();
            using (FormReplenish2 form = new FormReplenish2())
            {
                form.ShowDialog(this);
            }
        }
    }
}
