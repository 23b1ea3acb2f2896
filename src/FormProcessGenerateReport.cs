/*
 * Shows a borderless "please wait" dialog that runs one report query on a BackgroundWorker and
 * closes itself when the query finishes. Load opens a SqlConnection from the STOREINV connection
 * string, starts a one-second timer for the elapsed-time label and then starts the worker. DoWork
 * builds the SQL text from a resource template chosen by FormMain flags, runs it with two
 * parameters and loads the rows into the shared Global.dtGenerateResult table. The connection is
 * closed in a finally block. The dialog cancels every close request until isProcessDone is set,
 * which happens only when the connection fails or the worker completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using DevExpress.XtraEditors;
using System.Configuration;

namespace StoreInventory
{
    public partial class FormProcessGenerateReport : XtraForm
    {
        /// <summary>
        /// UI-thread timer: started in Load, stopped in RunWorkerCompleted, and each tick rewrites
        /// lblElapsedTime from _startTime.
        /// </summary>
        private System.Windows.Forms.Timer _timer;
        SqlConnection SQLConn;
        string AsOfDate;
        string StockDate;
        string WholesaleDate;
        string ChannelType;
        string Store;
        string LocationCode;
        string ItemFilter;
        string Company;
        /// <summary>
        /// Receives the final query in DoWork; the builder methods fill a local of the same name
        /// instead.
        /// </summary>
        string sQuerySQL;
        DateTime _startTime = DateTime.MinValue;
        TimeSpan _currentElapsedTime = TimeSpan.Zero;
        TimeSpan _totalElapsedTime = TimeSpan.Zero;
        List<String> VariantCodes = new List<String>();
        /// <summary>
        /// Gate read by FormClosing; while false, every close request is cancelled.
        /// </summary>
        bool isProcessDone = false;

        public FormProcessGenerateReport(string sAsOfDate, string sStockDate, string sWholesaleDate, string sChannelType, string sStore, 
            string sLocationCode, string sItem, List<String> sVariantCodes, string sCompany)
        {
            AsOfDate = sAsOfDate;
            StockDate = sStockDate;
            WholesaleDate = sWholesaleDate;
            ChannelType = sChannelType;
            Store = sStore;
            LocationCode = sLocationCode;
            ItemFilter = sItem;
            // ToList takes a copy, so later changes to the caller's list do not alter the query
            // text.
            VariantCodes = sVariantCodes.ToList();
            Company = sCompany;
            InitializeComponent();

            _timer = new System.Windows.Forms.Timer();
            _timer.Interval = 1000;
            _timer.Tick += _timer_Tick;
        }

        private void FormProcessGenerateReport_Load(object sender, EventArgs e)
        {
            try
            {
                ConnectionStringSettingsCollection settings = ConfigurationManager.ConnectionStrings;
                string ConnectionString = settings["STOREINV"].ConnectionString;

                // The configured string holds the literal tokens [password] and [userid], which
                // are filled from FormMain.
                ConnectionString = ConnectionString.Replace("[password]", FormMain.cPassword);
                ConnectionString = ConnectionString.Replace("[userid]", FormMain.cUserId);

                SQLConn = new SqlConnection();
                SQLConn.ConnectionString = ConnectionString;
                SQLConn.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to connect to database!\n\rError: " + ex.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Must be set before Close, or FormClosing would cancel the close and leave the
                // dialog open.
                isProcessDone = true;
                this.Close();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            _startTime = DateTime.Now;
            _totalElapsedTime = _currentElapsedTime;
            _timer.Start();

            // DoWork runs on a pool thread and uses the SQLConn opened above.
            backgroundWorker1.RunWorkerAsync();
        }

        /// <summary>
        /// Emits one cast column per code; for ["S","M"] it gives "cast(isnull(MAINPIVOT.[S],0) as
        /// int) as [S], cast(isnull(MAINPIVOT.[M],0) as int) as [M], ". Unlike the other two
        /// builders, it keeps the trailing ", ".
        /// </summary>
        private string MainPivotSelect(List<String> l)
        {
            string finalText = "";

            foreach (String s in l)
            {
                finalText += string.Format("cast(isnull(MAINPIVOT.[{0}],0) as int) as [{0}], ", s);
            }

            return finalText;
        }

        /// <summary>
        /// For ["S","M"] it gives "SUM(ISNULL(A.[S],0)) AS [S], SUM(ISNULL(A.[M],0)) AS [M]". With
        /// an empty list, Substring gets length -2 and throws ArgumentOutOfRangeException.
        /// </summary>
        private string SumIsNull(List<String> l)
        {
            string finalText = "";

            foreach (String s in l)
            {
                finalText += string.Format("SUM(ISNULL(A.[{0}],0)) AS [{0}], ", s);
            }

            finalText = finalText.Substring(0, finalText.Length - 2);

            return finalText;
        }

        /// <summary>
        /// For ["S","M"] it gives "[S],[M]". With an empty list, Substring gets length -1 and
        /// throws.
        /// </summary>
        private string BuildVariantPivot(List<String> l)
        {
            string finalText = "";

            foreach (String s in l)
            {
                finalText = finalText + "[" + s + "]" + ",";
            }

            finalText = finalText.Substring(0, finalText.Length - 1);

            return finalText;
        }

        /// <summary>
        /// Picks one of four templates from FormMain.isRetail and FormMain.bUseFormula. It then
        /// fills the @...@ tokens by plain text replacement, so the values are pasted into the SQL
        /// as they stand.
        /// </summary>
        public string BuildQueryString()
        {
            string sQuerySQL = string.Empty;

            if (FormMain.isRetail)
            {
                if(FormMain.bUseFormula) sQuerySQL = StoreInventory.Properties.Resources.QueryShopFormula;
                else sQuerySQL = StoreInventory.Properties.Resources.QueryShopILE;
            }
            else
            {
                if(FormMain.bUseFormula) sQuerySQL = StoreInventory.Properties.Resources.QueryWholesaleFormula;
                else sQuerySQL = StoreInventory.Properties.Resources.QueryWholesaleILE;
            }

            // Flattening line breaks keeps the template on one line before more text is appended
            // to it.
            sQuerySQL = sQuerySQL.Replace("\r\n", " ");
            sQuerySQL = sQuerySQL.Replace("@MAINPIVOTSELECT@", MainPivotSelect(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@SUMISNULL@", SumIsNull(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@STORE@", Store);
            sQuerySQL = sQuerySQL.Replace("@COMPANY@", Company);
            sQuerySQL = sQuerySQL.Replace("@ASOFDATE@", AsOfDate);
            sQuerySQL = sQuerySQL.Replace("@VARIANTCODES@", BuildVariantPivot(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@LOCATION@", LocationCode);
            sQuerySQL = sQuerySQL.Replace("@HMINUS6@", StockDate);
            sQuerySQL = sQuerySQL.Replace("@HMINUS30@", WholesaleDate);

            // With a filter, the whole query becomes derived table Z and is filtered by prefix
            // through the @ItemFilter parameter. For example, "AB*" loses its "*", becomes "AB"
            // and matches ItemNo like 'AB%'.
            if (ItemFilter != "")
            {
                ItemFilter = ItemFilter.Replace("*", "");
                sQuerySQL = "select * from (" + sQuerySQL;
                sQuerySQL = sQuerySQL + ") Z where ItemNo like @ItemFilter + '%'";

                if (Global.TrimZeroStock) sQuerySQL += " and Total > 0";

                // The zero-stock condition is applied on the outer query here, so the inner token
                // is simply erased.
                sQuerySQL = sQuerySQL.Replace("@TRIMZERO@", "");
            }
            else
            {
                // Without a filter, the order clause is appended straight after the flattened
                // template text. The zero-stock condition is injected at the @TRIMZERO@ token
                // instead.
                sQuerySQL += "order by ITM.Brand, ITM.Category";

                if (Global.TrimZeroStock) sQuerySQL = sQuerySQL.Replace("@TRIMZERO@", " and TOT.SaldoAkhir > 0");
                else sQuerySQL = sQuerySQL.Replace("@TRIMZERO@", "");
            }

            // Removes this exact clause from the text, so GWP-category rows are no longer excluded
            // by it.
            sQuerySQL = sQuerySQL.Replace("AND ITM.Category <> 'GWP'", "");

            return sQuerySQL;
        }

        public string BuildQueryStringAllLocation()
        {
            string sQuerySQL = string.Empty;

            if (FormMain.isRetail)
            {
                if(FormMain.bUseFormula) sQuerySQL = StoreInventory.Properties.Resources.QueryAllShopFormula;
                else sQuerySQL = StoreInventory.Properties.Resources.QueryAllShopILE;
            }
            else
            {
                if(FormMain.bUseFormula) sQuerySQL = StoreInventory.Properties.Resources.QueryAllWholesaleFormula;
                else sQuerySQL = StoreInventory.Properties.Resources.QueryAllWholesaleILE;
            }

            sQuerySQL = sQuerySQL.Replace("\r\n", " ");
            sQuerySQL = sQuerySQL.Replace("@MAINPIVOTSELECT@", MainPivotSelect(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@SUMISNULL@", SumIsNull(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@COMPANY@", Company);
            sQuerySQL = sQuerySQL.Replace("@ASOFDATE@", AsOfDate);
            sQuerySQL = sQuerySQL.Replace("@VARIANTCODES@", BuildVariantPivot(VariantCodes));
            sQuerySQL = sQuerySQL.Replace("@HMINUS6@", StockDate);
            sQuerySQL = sQuerySQL.Replace("@HMINUS30@", WholesaleDate);

            ItemFilter = ItemFilter.Replace("*", "");
            sQuerySQL = "select Z.* from (" + sQuerySQL;
            // Because this is a LEFT JOIN and only Z.* is selected, rows whose store has no
            // location matching @ChannelType are still returned.
            sQuerySQL = sQuerySQL + ") Z LEFT JOIN (SELECT Code, [Channel Type] FROM [" + Company + "$Location$e760f782-6e13-4b73-8ca5-e7661303279a] WHERE [Channel Type] = @ChannelType) LC ON Z.Store = LC.Code where ItemNo like @ItemFilter + '%' ";
            if (Global.TrimZeroStock) sQuerySQL += " and Total > 0";
            sQuerySQL = sQuerySQL.Replace("@TRIMZERO@", "");
            sQuerySQL += " order by Z.Store";

            sQuerySQL = sQuerySQL.Replace("AND ITM.Category <> 'GWP'", "");

            return sQuerySQL;
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Exact, case-sensitive comparison; any other value takes the single-store query.
            if (Store == "ALL") sQuerySQL = BuildQueryStringAllLocation();
            else sQuerySQL = BuildQueryString();

            // Every occurrence of this table name in the text is replaced, whichever template was
            // used.
            sQuerySQL = sQuerySQL.Replace("Sales Line Mirror", "Sales Line");

            SqlCommand cmd = new SqlCommand(sQuerySQL, SQLConn);
            // The timeout is in seconds, so 10000 is about 2 hours 47 minutes.
            cmd.CommandTimeout = 10000;
            // Both parameters are always added, and a null value is sent as DBNull.
            cmd.Parameters.AddWithValue("@ItemFilter", (object)ItemFilter ?? DBNull.Value);
            cmd.Parameters.AddWithValue("@ChannelType", (object)ChannelType ?? DBNull.Value);
            try
            {
                using (SqlDataReader dataReader = cmd.ExecuteReader())
                {
                    // Load adds rows to the shared table on the worker thread. Exceptions reach
                    // RunWorkerCompleted through e.Error.
                    Global.dtGenerateResult.Load(dataReader);
                }
            }
            finally
            {
                cmd.Dispose();
                // The connection is closed on failure too, so each form instance runs only one
                // query.
                SQLConn.Close();
            }
        }

        /// <summary>
        /// Never raised, because DoWork does not call ReportProgress.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on the UI thread. isProcessDone is set before Close so FormClosing lets the dialog
        /// go.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            isProcessDone = true;
            _timer.Stop();
            if (e.Error != null) MessageBox.Show("Failed to generate report!\n\rError: " + e.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.Close();
        }

        private void FormProcessGenerateReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancels user-initiated closes such as Alt+F4 while the query runs.
            e.Cancel = !isProcessDone;
        }

        private void _timer_Tick(object sender, EventArgs e)
        {
            TimeSpan ts = DateTime.Now - _startTime;
            // Drops days and fractions, so 1:02:03.7 shows as 01:02:03. Runs longer than 24 hours
            // wrap back to 00 hours.
            ts = new TimeSpan(ts.Hours, ts.Minutes, ts.Seconds);
            lblElapsedTime.Text = ts.ToString();
        }
    }
}
