namespace StoreInventory
{
    partial class FormReplenish2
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

        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraEditors.TextEdit txtPat7;
        private DevExpress.XtraEditors.TextEdit txtPat6;
        private DevExpress.XtraEditors.TextEdit txtPat5;
        private DevExpress.XtraEditors.TextEdit txtPat4;
        private DevExpress.XtraEditors.TextEdit txtPat3;
        private DevExpress.XtraEditors.TextEdit txtPat2;
        private DevExpress.XtraEditors.TextEdit txtPat1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtItem;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl dgvPatItem;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvPatItemView;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraGrid.GridControl dgvCalc;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvCalcView;
        private System.Windows.Forms.Panel panel3;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.SimpleButton btnCalc;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SearchLookUpEdit glLocationSrc;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraEditors.SimpleButton btnSaveCalc;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            dgvPatItem = new DevExpress.XtraGrid.GridControl();
            dgvPatItemView = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel2 = new System.Windows.Forms.Panel();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnSave = new DevExpress.XtraEditors.SimpleButton();
            btnEdit = new DevExpress.XtraEditors.SimpleButton();
            btnNew = new DevExpress.XtraEditors.SimpleButton();
            panel1 = new System.Windows.Forms.Panel();
            panelControl4 = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            txtPat7 = new DevExpress.XtraEditors.TextEdit();
            txtItem = new DevExpress.XtraEditors.TextEdit();
            txtPat6 = new DevExpress.XtraEditors.TextEdit();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            txtPat5 = new DevExpress.XtraEditors.TextEdit();
            txtPat1 = new DevExpress.XtraEditors.TextEdit();
            txtPat4 = new DevExpress.XtraEditors.TextEdit();
            txtPat2 = new DevExpress.XtraEditors.TextEdit();
            txtPat3 = new DevExpress.XtraEditors.TextEdit();
            xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            dgvCalc = new DevExpress.XtraGrid.GridControl();
            dgvCalcView = new DevExpress.XtraGrid.Views.Grid.GridView();
            panel3 = new System.Windows.Forms.Panel();
            panelControl3 = new DevExpress.XtraEditors.PanelControl();
            btnSaveCalc = new DevExpress.XtraEditors.SimpleButton();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            glLocationSrc = new DevExpress.XtraEditors.SearchLookUpEdit();
            searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            btnCalc = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvPatItem).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvPatItemView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl4).BeginInit();
            panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtPat7.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtItem.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtPat3.Properties).BeginInit();
            xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCalc).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dgvCalcView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)glLocationSrc.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
            xtraTabControl1.Size = new System.Drawing.Size(1185, 676);
            xtraTabControl1.TabIndex = 0;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
            // 
            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(panelControl1);
            xtraTabPage1.Controls.Add(panel1);
            xtraTabPage1.Controls.Add(panelControl4);
            xtraTabPage1.Name = "xtraTabPage1";
            xtraTabPage1.Padding = new System.Windows.Forms.Padding(2);
            xtraTabPage1.Size = new System.Drawing.Size(1179, 648);
            xtraTabPage1.Text = "Entry Items";
            // 
            // panelControl1
            // 
            panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl1.Controls.Add(dgvPatItem);
            panelControl1.Controls.Add(panel2);
            panelControl1.Controls.Add(panelControl2);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl1.Location = new System.Drawing.Point(2, 66);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(1175, 580);
            panelControl1.TabIndex = 1;
            // 
            // dgvPatItem
            // 
            dgvPatItem.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvPatItem.Location = new System.Drawing.Point(0, 0);
            dgvPatItem.MainView = dgvPatItemView;
            dgvPatItem.Name = "dgvPatItem";
            dgvPatItem.Size = new System.Drawing.Size(1175, 527);
            dgvPatItem.TabIndex = 6;
            dgvPatItem.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvPatItemView });
            // 
            // dgvPatItemView
            // 
            dgvPatItemView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            dgvPatItemView.Appearance.FocusedRow.Options.UseBackColor = true;
            dgvPatItemView.GridControl = dgvPatItem;
            dgvPatItemView.Name = "dgvPatItemView";
            dgvPatItemView.OptionsBehavior.Editable = false;
            dgvPatItemView.OptionsView.ColumnAutoWidth = false;
            dgvPatItemView.OptionsView.ShowFooter = true;
            dgvPatItemView.OptionsView.ShowGroupPanel = false;
            dgvPatItemView.Click += dgvPatItemView_Click;
            // 
            // panel2
            // 
            panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 527);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(1175, 3);
            panel2.TabIndex = 48;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(btnCancel);
            panelControl2.Controls.Add(btnSave);
            panelControl2.Controls.Add(btnEdit);
            panelControl2.Controls.Add(btnNew);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl2.Location = new System.Drawing.Point(0, 530);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(1175, 50);
            panelControl2.TabIndex = 0;
            // 
            // btnCancel
            // 
            btnCancel.Location = new System.Drawing.Point(209, 11);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(58, 29);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(145, 11);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(58, 29);
            btnSave.TabIndex = 2;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            // 
            // btnEdit
            // 
            btnEdit.Location = new System.Drawing.Point(81, 11);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new System.Drawing.Size(58, 29);
            btnEdit.TabIndex = 1;
            btnEdit.Text = "Edit";
            btnEdit.Click += btnEdit_Click;
            // 
            // btnNew
            // 
            btnNew.Location = new System.Drawing.Point(17, 11);
            btnNew.Name = "btnNew";
            btnNew.Size = new System.Drawing.Size(58, 29);
            btnNew.TabIndex = 0;
            btnNew.Text = "New";
            btnNew.Click += btnNew_Click;
            // 
            // panel1
            // 
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(2, 63);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1175, 3);
            panel1.TabIndex = 47;
            // 
            // panelControl4
            // 
            panelControl4.Controls.Add(labelControl1);
            panelControl4.Controls.Add(txtPat7);
            panelControl4.Controls.Add(txtItem);
            panelControl4.Controls.Add(txtPat6);
            panelControl4.Controls.Add(labelControl2);
            panelControl4.Controls.Add(txtPat5);
            panelControl4.Controls.Add(txtPat1);
            panelControl4.Controls.Add(txtPat4);
            panelControl4.Controls.Add(txtPat2);
            panelControl4.Controls.Add(txtPat3);
            panelControl4.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl4.Location = new System.Drawing.Point(2, 2);
            panelControl4.Name = "panelControl4";
            panelControl4.Size = new System.Drawing.Size(1175, 61);
            panelControl4.TabIndex = 50;
            // 
            // labelControl1
            // 
            labelControl1.Location = new System.Drawing.Point(17, 23);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(38, 13);
            labelControl1.TabIndex = 3;
            labelControl1.Text = "Item No";
            // 
            // txtPat7
            // 
            txtPat7.EnterMoveNextControl = true;
            txtPat7.Location = new System.Drawing.Point(475, 20);
            txtPat7.Name = "txtPat7";
            txtPat7.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat7.Properties.Appearance.Options.UseFont = true;
            txtPat7.Properties.Appearance.Options.UseTextOptions = true;
            txtPat7.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat7.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat7.Properties.Mask.EditMask = ",#########";
            txtPat7.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat7.Properties.NullText = "0";
            txtPat7.Size = new System.Drawing.Size(33, 20);
            txtPat7.TabIndex = 7;
            // 
            // txtItem
            // 
            txtItem.EnterMoveNextControl = true;
            txtItem.Location = new System.Drawing.Point(61, 20);
            txtItem.Name = "txtItem";
            txtItem.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtItem.Size = new System.Drawing.Size(100, 20);
            txtItem.TabIndex = 0;
            // 
            // txtPat6
            // 
            txtPat6.EnterMoveNextControl = true;
            txtPat6.Location = new System.Drawing.Point(436, 20);
            txtPat6.Name = "txtPat6";
            txtPat6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat6.Properties.Appearance.Options.UseFont = true;
            txtPat6.Properties.Appearance.Options.UseTextOptions = true;
            txtPat6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat6.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat6.Properties.Mask.EditMask = ",#########";
            txtPat6.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat6.Properties.NullText = "0";
            txtPat6.Size = new System.Drawing.Size(33, 20);
            txtPat6.TabIndex = 6;
            // 
            // labelControl2
            // 
            labelControl2.Location = new System.Drawing.Point(199, 23);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(36, 13);
            labelControl2.TabIndex = 5;
            labelControl2.Text = "Pattern";
            // 
            // txtPat5
            // 
            txtPat5.EnterMoveNextControl = true;
            txtPat5.Location = new System.Drawing.Point(397, 20);
            txtPat5.Name = "txtPat5";
            txtPat5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat5.Properties.Appearance.Options.UseFont = true;
            txtPat5.Properties.Appearance.Options.UseTextOptions = true;
            txtPat5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat5.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat5.Properties.Mask.EditMask = ",#########";
            txtPat5.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat5.Properties.NullText = "0";
            txtPat5.Size = new System.Drawing.Size(33, 20);
            txtPat5.TabIndex = 5;
            // 
            // txtPat1
            // 
            txtPat1.EnterMoveNextControl = true;
            txtPat1.Location = new System.Drawing.Point(241, 20);
            txtPat1.Name = "txtPat1";
            txtPat1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat1.Properties.Appearance.Options.UseFont = true;
            txtPat1.Properties.Appearance.Options.UseTextOptions = true;
            txtPat1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat1.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat1.Properties.Mask.EditMask = ",#########";
            txtPat1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat1.Properties.NullText = "0";
            txtPat1.Size = new System.Drawing.Size(33, 20);
            txtPat1.TabIndex = 1;
            // 
            // txtPat4
            // 
            txtPat4.EnterMoveNextControl = true;
            txtPat4.Location = new System.Drawing.Point(358, 20);
            txtPat4.Name = "txtPat4";
            txtPat4.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat4.Properties.Appearance.Options.UseFont = true;
            txtPat4.Properties.Appearance.Options.UseTextOptions = true;
            txtPat4.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat4.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat4.Properties.Mask.EditMask = ",#########";
            txtPat4.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat4.Properties.NullText = "0";
            txtPat4.Size = new System.Drawing.Size(33, 20);
            txtPat4.TabIndex = 4;
            // 
            // txtPat2
            // 
            txtPat2.EnterMoveNextControl = true;
            txtPat2.Location = new System.Drawing.Point(280, 20);
            txtPat2.Name = "txtPat2";
            txtPat2.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat2.Properties.Appearance.Options.UseFont = true;
            txtPat2.Properties.Appearance.Options.UseTextOptions = true;
            txtPat2.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat2.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat2.Properties.Mask.EditMask = ",#########";
            txtPat2.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat2.Properties.NullText = "0";
            txtPat2.Size = new System.Drawing.Size(33, 20);
            txtPat2.TabIndex = 2;
            // 
            // txtPat3
            // 
            txtPat3.EnterMoveNextControl = true;
            txtPat3.Location = new System.Drawing.Point(319, 20);
            txtPat3.Name = "txtPat3";
            txtPat3.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            txtPat3.Properties.Appearance.Options.UseFont = true;
            txtPat3.Properties.Appearance.Options.UseTextOptions = true;
            txtPat3.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            txtPat3.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtPat3.Properties.Mask.EditMask = ",#########";
            txtPat3.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            txtPat3.Properties.NullText = "0";
            txtPat3.Size = new System.Drawing.Size(33, 20);
            txtPat3.TabIndex = 3;
            // 
            // xtraTabPage2
            // 
            xtraTabPage2.Controls.Add(dgvCalc);
            xtraTabPage2.Controls.Add(panel3);
            xtraTabPage2.Controls.Add(panelControl3);
            xtraTabPage2.Name = "xtraTabPage2";
            xtraTabPage2.Padding = new System.Windows.Forms.Padding(2);
            xtraTabPage2.Size = new System.Drawing.Size(1179, 648);
            xtraTabPage2.Text = "Calculation";
            // 
            // dgvCalc
            // 
            dgvCalc.Dock = System.Windows.Forms.DockStyle.Fill;
            dgvCalc.Location = new System.Drawing.Point(2, 90);
            dgvCalc.MainView = dgvCalcView;
            dgvCalc.Name = "dgvCalc";
            dgvCalc.Size = new System.Drawing.Size(1175, 556);
            dgvCalc.TabIndex = 50;
            dgvCalc.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { dgvCalcView });
            // 
            // dgvCalcView
            // 
            dgvCalcView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            dgvCalcView.Appearance.FocusedRow.Options.UseBackColor = true;
            dgvCalcView.ColumnPanelRowHeight = 40;
            dgvCalcView.GridControl = dgvCalc;
            dgvCalcView.Name = "dgvCalcView";
            dgvCalcView.OptionsBehavior.Editable = false;
            dgvCalcView.OptionsCustomization.AllowColumnMoving = false;
            dgvCalcView.OptionsCustomization.AllowColumnResizing = false;
            dgvCalcView.OptionsCustomization.AllowFilter = false;
            dgvCalcView.OptionsCustomization.AllowGroup = false;
            dgvCalcView.OptionsCustomization.AllowQuickHideColumns = false;
            dgvCalcView.OptionsCustomization.AllowSort = false;
            dgvCalcView.OptionsView.ShowFooter = true;
            dgvCalcView.OptionsView.ShowGroupPanel = false;
            dgvCalcView.RowCellStyle += dgvCalcView_RowCellStyle;
            // 
            // panel3
            // 
            panel3.Dock = System.Windows.Forms.DockStyle.Top;
            panel3.Location = new System.Drawing.Point(2, 87);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1175, 3);
            panel3.TabIndex = 51;
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(btnSaveCalc);
            panelControl3.Controls.Add(labelControl4);
            panelControl3.Controls.Add(glLocationSrc);
            panelControl3.Controls.Add(btnCalc);
            panelControl3.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl3.Location = new System.Drawing.Point(2, 2);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new System.Drawing.Size(1175, 85);
            panelControl3.TabIndex = 49;
            // 
            // btnSaveCalc
            // 
            btnSaveCalc.Location = new System.Drawing.Point(145, 46);
            btnSaveCalc.Name = "btnSaveCalc";
            btnSaveCalc.Size = new System.Drawing.Size(65, 24);
            btnSaveCalc.TabIndex = 15;
            btnSaveCalc.Text = "Save RO";
            btnSaveCalc.Click += btnSaveCalc_Click;
            // 
            // labelControl4
            // 
            labelControl4.Location = new System.Drawing.Point(12, 21);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(33, 13);
            labelControl4.TabIndex = 14;
            labelControl4.Text = "Source";
            // 
            // glLocationSrc
            // 
            glLocationSrc.EditValue = "Connect frist!";
            glLocationSrc.Location = new System.Drawing.Point(72, 18);
            glLocationSrc.Name = "glLocationSrc";
            glLocationSrc.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            glLocationSrc.Properties.NullText = "Connect frist!";
            glLocationSrc.Properties.View = searchLookUpEdit1View;
            glLocationSrc.Size = new System.Drawing.Size(138, 20);
            glLocationSrc.TabIndex = 13;
            // 
            // searchLookUpEdit1View
            // 
            searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // btnCalc
            // 
            btnCalc.Location = new System.Drawing.Point(72, 46);
            btnCalc.Name = "btnCalc";
            btnCalc.Size = new System.Drawing.Size(65, 24);
            btnCalc.TabIndex = 0;
            btnCalc.Text = "Calculate";
            btnCalc.Click += btnCalc_Click;
            // 
            // FormReplenish2
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1185, 676);
            Controls.Add(xtraTabControl1);
            MinimizeBox = false;
            Name = "FormReplenish2";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Items Replenishment";
            Load += FormReplenish2_Load;
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvPatItem).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvPatItemView).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl4).EndInit();
            panelControl4.ResumeLayout(false);
            panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtPat7.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtItem.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtPat3.Properties).EndInit();
            xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvCalc).EndInit();
            ((System.ComponentModel.ISupportInitialize)dgvCalcView).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)glLocationSrc.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)searchLookUpEdit1View).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
