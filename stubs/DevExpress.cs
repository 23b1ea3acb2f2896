// Stand-in for the DevExpress WinForms controls, which cannot be had here. It is built on plain
// Windows Forms and holds only the types and members that the program's forms use.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class AppearanceObject
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }

    public enum ButtonPredefines { Combo }

    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored and Buttons is never drawn in this stub, unlike DevExpress, which
        /// shows each editor button on the edit.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric }

    public class MaskProperties
    {
        /// <summary>
        /// EditMask and MaskType are only stored here, so any text can be typed, unlike DevExpress,
        /// where the mask limits the input.
        /// </summary>
        public string EditMask { get; set; }
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Grid;

    public class XtraForm : Form { }

    public class SimpleButton : Button { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        /// <summary>
        /// Never applied to the caption in this stub, unlike DevExpress, which draws the caption
        /// with this appearance.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>The settings of a TextEdit; each one that Windows Forms has goes to the text box.</summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner) { this.owner = owner; }

        public bool ReadOnly { get { return owner.ReadOnly; } set { owner.ReadOnly = value; } }
        public CharacterCasing CharacterCasing { get { return owner.CharacterCasing; } set { owner.CharacterCasing = value; } }
        public char PasswordChar { get { return owner.PasswordChar; } set { owner.PasswordChar = value; } }
        /// <summary>
        /// Only stored here and never shown, unlike DevExpress, which shows it while the value is
        /// null.
        /// </summary>
        public string NullText { get; set; }
        public Mask.MaskProperties Mask { get; } = new Mask.MaskProperties();
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public void BeginInit() { }

        /// <summary>
        /// Applies the font and centred alignment once, at EndInit. Colours, and any change made
        /// later, are ignored, unlike DevExpress, which applies appearance whenever it is set.
        /// </summary>
        public void EndInit()
        {
            if (Appearance.Options.UseFont && Appearance.Font != null) owner.Font = Appearance.Font;
            if (Appearance.Options.UseTextOptions && Appearance.TextOptions.HAlignment == HorzAlignment.Center) owner.TextAlign = HorizontalAlignment.Center;
        }
    }

    public class TextEdit : TextBox
    {
        public TextEdit() { Properties = new RepositoryItemTextEdit(this); }

        public RepositoryItemTextEdit Properties { get; }

        public bool EnterMoveNextControl { get; set; }

        /// <summary>The text of the box; never null.</summary>
        public object EditValue
        {
            get { return Text; }
            // Setting null reads back as "", and any object reads back as its string, unlike
            // DevExpress TextEdit, which returns the object that was assigned.
            set { Text = value == null ? "" : value.ToString(); }
        }
    }

    public class RepositoryItemSearchLookUpEdit : ISupportInitialize
    {
        private readonly ComboBox owner;

        public RepositoryItemSearchLookUpEdit(ComboBox owner) { this.owner = owner; }

        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public string NullText { get; set; }
        public GridView View { get; set; }
        public object DataSource { get { return owner.DataSource; } set { owner.DataSource = value; } }
        public string DisplayMember { get { return owner.DisplayMember; } set { owner.DisplayMember = value; } }
        public string ValueMember { get { return owner.ValueMember; } set { owner.ValueMember = value; } }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>A drop-down list bound to Properties.DataSource; EditValue is the chosen value.</summary>
    public class SearchLookUpEdit : ComboBox
    {
        private object editValue;

        /// <summary>
        /// A plain drop-down list with no search box, and View is ignored, unlike DevExpress, which
        /// shows a searchable grid pop-up.
        /// </summary>
        public SearchLookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemSearchLookUpEdit(this);
        }

        public RepositoryItemSearchLookUpEdit Properties { get; }

        public object EditValue
        {
            get { return DataSource != null && SelectedIndex >= 0 ? SelectedValue : editValue; }
            set
            {
                editValue = value;
                if (DataSource != null) SelectedValue = value;
            }
        }
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage { }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public virtual void BeginInit() { }

        public virtual void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    using DevExpress.Utils;

    /// <summary>A column of a GridView, shown as a column of the grid.</summary>
    public class GridColumn
    {
        internal readonly DataGridViewColumn Column;

        internal GridColumn(DataGridViewColumn column) { Column = column; }

        public string Caption { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Width { get { return Column.Width; } set { Column.Width = value; } }
        public int AbsoluteIndex { get { return Column.Index; } }
        public GridColumnAppearance AppearanceHeader { get { return new GridColumnAppearance(Column.HeaderCell.Style); } }
        public GridColumnAppearance AppearanceCell { get { return new GridColumnAppearance(Column.DefaultCellStyle); } }
    }

    public class GridColumnAppearance
    {
        public GridColumnAppearance(DataGridViewCellStyle style) { TextOptions = new GridColumnTextOptions(style); }

        public GridColumnTextOptions TextOptions { get; }
    }

    public class GridColumnTextOptions
    {
        private readonly DataGridViewCellStyle style;

        public GridColumnTextOptions(DataGridViewCellStyle style) { this.style = style; }

        public HorzAlignment HAlignment
        {
            get { return style.Alignment == DataGridViewContentAlignment.MiddleCenter ? HorzAlignment.Center : HorzAlignment.Default; }
            // Near and Far both become NotSet here, unlike DevExpress, which aligns the text left
            // or right.
            set { style.Alignment = value == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : DataGridViewContentAlignment.NotSet; }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;

    public enum DrawFocusRectStyle { RowFocus }

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
    }

    public class OptionsBehavior { public bool Editable { get; set; } = true; }

    /// <summary>
    /// These settings and the ones in the next class, except AllowColumnResizing and AllowSort, are
    /// stored only. DevExpress applies them.
    /// </summary>
    public class OptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        public bool ShowFooter { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class OptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class OptionsSelection { public bool EnableAppearanceFocusedCell { get; set; } = true; }

    /// <summary>The rows and columns of a GridControl's data source.</summary>
    public class GridView : BaseView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsSelection OptionsSelection { get; } = new OptionsSelection();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public int ColumnPanelRowHeight { get; set; }
        public GridControl GridControl { get; set; }
        public List<GridColumn> Columns { get; } = new List<GridColumn>();

        public event EventHandler Click;
        public event EventHandler<RowCellStyleEventArgs> RowCellStyle;

        public int FocusedRowHandle
        {
            get { return GridControl == null || GridControl.CurrentCell == null ? -1 : GridControl.CurrentCell.RowIndex; }
        }

        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= GridControl.Rows.Count) return null;
            DataRowView view = GridControl.Rows[rowHandle].DataBoundItem as DataRowView;
            return view == null ? null : view.Row;
        }

        public void BestFitColumns()
        {
            GridControl.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
        }

        /// <summary>
        /// Settings are copied to the grid only here, and only when GridControl is already set, so
        /// changes made afterwards do not take effect, unlike DevExpress.
        /// </summary>
        public override void EndInit()
        {
            if (GridControl == null) return;
            GridControl.ReadOnly = !OptionsBehavior.Editable;
            GridControl.AllowUserToResizeColumns = OptionsCustomization.AllowColumnResizing;
            if (Appearance.FocusedRow.Options.UseBackColor)
            {
                GridControl.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
                GridControl.DefaultCellStyle.SelectionForeColor = GridControl.DefaultCellStyle.ForeColor;
            }
            if (ColumnPanelRowHeight > 0) GridControl.ColumnHeadersHeight = ColumnPanelRowHeight;
        }

        internal void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        /// <summary>
        /// Only BackColor is taken from the handler's appearance, unlike DevExpress, which also
        /// applies the font and fore colour.
        /// </summary>
        internal Color CellBackColor(int rowIndex, int columnIndex)
        {
            AppearanceObject appearance = new AppearanceObject();
            if (RowCellStyle != null && columnIndex < Columns.Count)
            {
                RowCellStyle(this, new RowCellStyleEventArgs(rowIndex, Columns[columnIndex], appearance));
            }
            return appearance.BackColor;
        }

        /// <summary>Makes a column for each column of the data source.</summary>
        internal void PopulateColumns(DataTable table)
        {
            if (table == null) return;
            for (int i = 0; i < table.Columns.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.DataPropertyName = table.Columns[i].ColumnName;
                column.HeaderText = table.Columns[i].ColumnName;
                column.Name = table.Columns[i].ColumnName;
                if (!OptionsCustomization.AllowSort) column.SortMode = DataGridViewColumnSortMode.NotSortable;
                GridControl.Columns.Add(column);
                Columns.Add(new GridColumn(column));
            }
        }

        internal void ClearColumns()
        {
            Columns.Clear();
            GridControl.Columns.Clear();
        }
    }
}

namespace DevExpress.XtraGrid
{
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;

    /// <summary>Shows its DataSource (a DataTable) as a grid, through its MainView.</summary>
    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                View.GridControl = this;
            }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                base.DataSource = null;
                View.ClearColumns();
                View.PopulateColumns(value as DataTable);
                base.DataSource = value;
            }
        }

        private GridView View { get { return (GridView)mainView; } }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            View.OnClick(e);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            Invalidate();
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            if (e.RowIndex < 0) return;
            System.Drawing.Color color = View.CellBackColor(e.RowIndex, e.ColumnIndex);
            if (!color.IsEmpty) e.CellStyle.BackColor = color;
        }
    }
}
