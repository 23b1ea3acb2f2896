namespace StoreInventory
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private System.Windows.Forms.ComboBox cmbCompany;
        private DevExpress.XtraEditors.TextEdit txtLocation;
        private System.Windows.Forms.DateTimePicker dtpAsOf;
        private System.Windows.Forms.ComboBox cmbChannelType;
        private DevExpress.XtraEditors.TextEdit txtItemFilter;
        private DevExpress.XtraEditors.TextEdit txtVariantCodes;
        private System.Windows.Forms.CheckBox chkRetail;
        private System.Windows.Forms.CheckBox chkUseFormula;
        private System.Windows.Forms.CheckBox chkTrimZero;
        private DevExpress.XtraEditors.SimpleButton btnDatabase;
        private DevExpress.XtraEditors.SimpleButton btnGenerate;
        private DevExpress.XtraEditors.SimpleButton btnReplenish;
        private DevExpress.XtraGrid.GridControl dgvResult;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvResultView;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl3 = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            labelControl5 = new DevExpress.XtraEditors.LabelControl();
            labelControl6 = new DevExpress.XtraEditors.LabelControl();
            cmbCompany = new System.Windows.Forms.ComboBox();
            txtLocation = new DevExpress.XtraEditors.TextEdit();
            dtpAsOf = new System.Windows.Forms.DateTimePicker();
            cmbChannelType = new System.Windows.Forms.ComboBox();
            txtItemFilter = new DevExpress.XtraEditors.TextEdit();
            txtVariantCodes = new DevExpress.XtraEditors.TextEdit();
            chkRetail = new System.Windows.Forms.CheckBox();
            chkUseFormula = new System.Windows.Forms.CheckBox();
            chkTrimZero = new System.Windows.Forms.CheckBox();
            btnDatabase = new DevExpress.XtraEditors.SimpleButton();
            btnGenerate = new DevExpress.XtraEditors.SimpleButton();
            btnReplenish = new DevExpress.XtraEditors.SimpleButton();
            dgvResult = new DevExpress.XtraGrid.GridControl();
            dgvResultView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtLocation.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtItemFilter.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtVariantCodes.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvResult).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvResultView).BeginInit();
            SuspendLayout();
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Controls.Add(labelControl3);
            panelControl1.Controls.Add(labelControl4);
            panelControl1.Controls.Add(labelControl5);
            panelControl1.Controls.Add(labelControl6);
            panelControl1.Controls.Add(cmbCompany);
            panelControl1.Controls.Add(txtLocation);
            panelControl1.Controls.Add(dtpAsOf);
            panelControl1.Controls.Add(cmbChannelType);
            panelControl1.Controls.Add(txtItemFilter);
            panelControl1.Controls.Add(txtVariantCodes);
            panelControl1.Controls.Add(chkRetail);
            panelControl1.Controls.Add(chkUseFormula);
            panelControl1.Controls.Add(chkTrimZero);
            panelControl1.Controls.Add(btnDatabase);
            panelControl1.Controls.Add(btnGenerate);
            panelControl1.Controls.Add(btnReplenish);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1000, 112);
            panelControl1.TabIndex = 0;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(12, 15);
            labelControl1.Name = "labelControl1";
            labelControl1.TabIndex = 20;
            labelControl1.Text = "Company";
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(250, 15);
            labelControl2.Name = "labelControl2";
            labelControl2.TabIndex = 21;
            labelControl2.Text = "Location";
            // 
            // labelControl3
            // 
            labelControl3.Location = new System.Drawing.Point(430, 15);
            labelControl3.Name = "labelControl3";
            labelControl3.TabIndex = 22;
            labelControl3.Text = "As of";
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(620, 15);
            labelControl4.Name = "labelControl4";
            labelControl4.TabIndex = 23;
            labelControl4.Text = "Channel type";
            // 
            // labelControl5
            // 
            labelControl5.Location = new System.Drawing.Point(12, 47);
            labelControl5.Name = "labelControl5";
            labelControl5.TabIndex = 24;
            labelControl5.Text = "Item filter";
            // 
            // labelControl6
            // 
            labelControl6.Location = new System.Drawing.Point(250, 47);
            labelControl6.Name = "labelControl6";
            labelControl6.TabIndex = 25;
            labelControl6.Text = "Variant codes";
            // 
            // cmbCompany
            // 
            cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbCompany.Location = new System.Drawing.Point(90, 12);
            cmbCompany.Name = "cmbCompany";
            cmbCompany.Size = new System.Drawing.Size(140, 21);
            cmbCompany.TabIndex = 0;
            // 
            // txtLocation
            // 
            txtLocation.EditValue = "ALL";
            txtLocation.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtLocation.Location = new System.Drawing.Point(310, 12);
            txtLocation.Name = "txtLocation";
            txtLocation.Size = new System.Drawing.Size(100, 21);
            txtLocation.TabIndex = 1;
            // 
            // dtpAsOf
            // 
            dtpAsOf.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpAsOf.CustomFormat = "yyyy-MM-dd";
            dtpAsOf.Location = new System.Drawing.Point(470, 12);
            dtpAsOf.Name = "dtpAsOf";
            dtpAsOf.Size = new System.Drawing.Size(130, 21);
            dtpAsOf.TabIndex = 2;
            // 
            // cmbChannelType
            // 
            cmbChannelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbChannelType.Location = new System.Drawing.Point(710, 12);
            cmbChannelType.Name = "cmbChannelType";
            cmbChannelType.Size = new System.Drawing.Size(130, 21);
            cmbChannelType.TabIndex = 3;
            // 
            // txtItemFilter
            // 
            txtItemFilter.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtItemFilter.Location = new System.Drawing.Point(90, 44);
            txtItemFilter.Name = "txtItemFilter";
            txtItemFilter.Size = new System.Drawing.Size(140, 21);
            txtItemFilter.TabIndex = 4;
            // 
            // txtVariantCodes
            // 
            txtVariantCodes.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtVariantCodes.Location = new System.Drawing.Point(340, 44);
            txtVariantCodes.Name = "txtVariantCodes";
            txtVariantCodes.Size = new System.Drawing.Size(260, 21);
            txtVariantCodes.TabIndex = 5;
            // 
            // chkRetail
            // 
            chkRetail.AutoSize = true;
            chkRetail.Checked = true;
            chkRetail.Location = new System.Drawing.Point(620, 46);
            chkRetail.Name = "chkRetail";
            chkRetail.TabIndex = 6;
            chkRetail.Text = "Retail";
            // 
            // chkUseFormula
            // 
            chkUseFormula.AutoSize = true;
            chkUseFormula.Location = new System.Drawing.Point(700, 46);
            chkUseFormula.Name = "chkUseFormula";
            chkUseFormula.TabIndex = 7;
            chkUseFormula.Text = "Use formula";
            // 
            // chkTrimZero
            // 
            chkTrimZero.AutoSize = true;
            chkTrimZero.Location = new System.Drawing.Point(810, 46);
            chkTrimZero.Name = "chkTrimZero";
            chkTrimZero.TabIndex = 8;
            chkTrimZero.Text = "Trim zero stock";
            // 
            // btnDatabase
            // 
            btnDatabase.Location = new System.Drawing.Point(12, 76);
            btnDatabase.Name = "btnDatabase";
            btnDatabase.Size = new System.Drawing.Size(100, 27);
            btnDatabase.TabIndex = 9;
            btnDatabase.Text = "Database";
            btnDatabase.Click += btnDatabase_Click;
            // 
            // btnGenerate
            // 
            btnGenerate.Location = new System.Drawing.Point(118, 76);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(100, 27);
            btnGenerate.TabIndex = 10;
            btnGenerate.Text = "Generate";
            btnGenerate.Click += btnGenerate_Click;
            // 
            // btnReplenish
            // 
            btnReplenish.Location = new System.Drawing.Point(224, 76);
            btnReplenish.Name = "btnReplenish";
            btnReplenish.Size = new System.Drawing.Size(100, 27);
            btnReplenish.TabIndex = 11;
            btnReplenish.Text = "Replenishment";
            btnReplenish.Click += btnReplenish_Click;
            // 
            // dgvResult
            // 
            dgvResult.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvResult.Location = new System.Drawing.Point(0, 112);
            dgvResult.MainView = dgvResultView;
            dgvResult.Name = "dgvResult";
            dgvResult.Size = new System.Drawing.Size(1000, 488);
            dgvResult.TabIndex = 1;
            dgvResult.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvResultView });
            // 
            // dgvResultView
            // 
            dgvResultView.GridControl = dgvResult;
            dgvResultView.Name = "dgvResultView";
            dgvResultView.OptionsBehavior.Editable = false;
            dgvResultView.OptionsView.ShowGroupPanel = false;
            // 
            // FormMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 600);
            Controls.Add(dgvResult);
            Controls.Add(panelControl1);
            Name = "FormMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Store Inventory";
            Shown += FormMain_Shown;
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtLocation.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtItemFilter.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtVariantCodes.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvResult).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvResultView).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
