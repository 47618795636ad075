// Stand-in for the DevExpress grid (DevExpress.XtraGrid, .Columns, .Views.Base, .Views.Grid) on
// WinForms DataGridViews. A GridView keeps its rows in a DataView (row handle = index of a row as
// shown, after filter and sort), ticks rows in a check-box column and colours cells by its format
// rules. The GridControl shows its MainView over DataSource + DataMember and, under it, the lines of
// the focused row through the level template of the table's first relation.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.DataAccess.Sql;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class ColumnFilterInfo
    {
        public ColumnFilterInfo() : this("") { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? ""; }
        public string FilterString { get; }
    }

    public class GridColumn
    {
        static int sortCounter;
        int visibleIndex = -1;
        string caption = "";
        ColumnFilterInfo filterInfo = new ColumnFilterInfo();
        ColumnSortOrder sortOrder;
        internal int SortIndex;

        public GridView View { get; internal set; }
        public string Name { get; set; }
        public string FieldName { get; set; } = "";
        public int Width { get; set; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public string Caption { get { return caption; } set { caption = value ?? ""; View?.BuildColumns(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; View?.BuildColumns(); } }
        public bool Visible { get { return visibleIndex >= 0; } set { if (value != Visible) VisibleIndex = value ? 1000 : -1; } }

        public ColumnFilterInfo FilterInfo
        {
            get { return filterInfo; }
            set { filterInfo = value ?? new ColumnFilterInfo(); View?.ApplyFilter(); }
        }

        public void ClearFilter() { FilterInfo = new ColumnFilterInfo(); }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set { sortOrder = value; SortIndex = ++sortCounter; View?.ApplySort(); }
        }

        internal GridColumn Clone()
        {
            return new GridColumn { Name = Name, FieldName = FieldName, Width = Width, caption = caption, visibleIndex = visibleIndex };
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        /// <summary>The column bound to a field (case-insensitive), or null.</summary>
        public GridColumn this[string fieldName] => this.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    public class GridOptionsBehavior { public bool Editable { get; set; } = true; }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        /// <summary>
        /// ShowAutoFilterRow is only stored in this stub and no filter row is shown, unlike
        /// DevExpress, which shows an editable filter row above the data rows when it is true.
        /// </summary>
        public bool ShowAutoFilterRow { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get; set; }
    }

    public class GridView : BaseView
    {
        internal DataView Data;
        DataGridView grid;
        readonly HashSet<DataRow> selected = new HashSet<DataRow>();
        readonly Dictionary<DataRow, GridView> details = new Dictionary<DataRow, GridView>();
        int sortLock;

        public GridView() { Columns = new GridColumnCollection(this); }
        public GridColumnCollection Columns { get; }
        public List<GridFormatRule> FormatRules { get; } = new List<GridFormatRule>();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        public int RowCount => Data?.Count ?? 0;
        DataRow Row(int handle) => handle >= 0 && handle < RowCount ? Data[handle].Row : null;
        DataColumn Field(string name) => string.IsNullOrEmpty(name) ? null : Data?.Table.Columns[name];
        /// <summary>
        /// Only CheckBoxRowSelect gives multiple selection in this stub; with RowSelect or
        /// CellSelect the underlying grid still selects a single row, unlike DevExpress, where
        /// MultiSelect allows several rows or cells.
        /// </summary>
        bool CheckBoxes => OptionsSelection.MultiSelect && OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;
        internal DataRelation Relation => Data != null && Data.Table.ChildRelations.Count > 0 ? Data.Table.ChildRelations[0] : null;

        /// <summary>The cell of a row as shown; DBNull for NULL, null for no such row or field.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            DataRow r = Row(rowHandle);
            DataColumn c = Field(fieldName);
            return r == null || c == null ? null : r[c];
        }

        // Ticks belong to data rows, so they follow the rows through sorting and filtering.
        public int SelectedRowsCount => GetSelectedRows().Length;
        public int[] GetSelectedRows() => Enumerable.Range(0, RowCount).Where(h => selected.Contains(Data[h].Row)).ToArray();
        public void SelectRow(int rowHandle) { Tick(rowHandle, true); }
        public void UnselectRow(int rowHandle) { Tick(rowHandle, false); }

        void Tick(int handle, bool on)
        {
            DataRow r = Row(handle);
            if (r == null) return;
            if (on) selected.Add(r); else selected.Remove(r);
            grid?.InvalidateRow(handle);
        }

        /// <summary>Opens a detail view over the row's lines (first relation); GetDetailView returns it until collapsed.</summary>
        public void ExpandMasterRow(int rowHandle)
        {
            DataRow r = Row(rowHandle);
            DataRelation rel = Relation;
            if (r == null || rel == null || details.ContainsKey(r)) return;
            // The expanded view is kept only for GetDetailView and is never attached to a grid, so
            // nothing appears under the row in this stub, unlike DevExpress, which draws the
            // detail inside the master grid.
            var v = new GridView { GridControl = GridControl, Name = Name + "Detail" };
            GridView template = GridControl?.TemplateFor(rel);
            if (template != null) foreach (GridColumn c in template.Columns) v.Columns.Add(c.Clone());
            v.Bind(Data[rowHandle].CreateChildView(rel));
            details[r] = v;
        }

        public void CollapseMasterRow(int rowHandle)
        {
            DataRow r = Row(rowHandle);
            if (r != null) details.Remove(r);
        }

        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            DataRow r = Row(rowHandle);
            GridView v;
            // Only relation index 0 is known to this stub, so any other index gives null, unlike
            // DevExpress, which returns the detail of whichever relation is asked for.
            return relationIndex == 0 && r != null && details.TryGetValue(r, out v) ? v : null;
        }

        public void BeginSort() { sortLock++; }
        public void EndSort() { if (sortLock > 0) sortLock--; ApplySort(); }

        public void ClearSorting()
        {
            BeginSort();
            foreach (GridColumn c in Columns) c.SortOrder = ColumnSortOrder.None;
            EndSort();
        }

        internal void ApplySort()
        {
            if (Data == null || sortLock > 0) return;
            Data.Sort = string.Join(", ", Columns.Where(c => c.SortOrder != ColumnSortOrder.None && Field(c.FieldName) != null)
                .OrderBy(c => c.SortIndex)
                .Select(c => "[" + Field(c.FieldName).ColumnName + "]" + (c.SortOrder == ColumnSortOrder.Descending ? " DESC" : "")));
        }

        /// <summary>Shows only the rows passing every column's filter text. A NULL text field compares
        /// as an empty text, so "[StatoLogo] &lt;&gt; 'I'" keeps the notes that have no state.</summary>
        internal void ApplyFilter()
        {
            if (Data == null) return;
            Data.RowFilter = string.Join(" AND ", Columns.Select(c => c.FilterInfo.FilterString.Trim()).Where(f => f != "")
                .Select(f => "(" + Regex.Replace(f, @"\[([^\]]+)\]", m =>
                {
                    DataColumn c = Field(m.Groups[1].Value);
                    return c == null ? m.Value : c.DataType == typeof(string) ? "ISNULL([" + c.ColumnName + "], '')" : "[" + c.ColumnName + "]";
                }) + ")"));
        }

        /// <summary>Shows new rows: ticks and expanded rows are dropped, filters and sorting applied again.</summary>
        internal void Bind(DataView data)
        {
            Data = data;
            selected.Clear();
            details.Clear();
            if (data != null)
            {
                data.AllowNew = false;
                if (Columns.Count == 0)
                    foreach (DataColumn c in data.Table.Columns) Columns.Add(new GridColumn { FieldName = c.ColumnName, Visible = true });
            }
            ApplyFilter();
            ApplySort();
            BuildColumns();
        }

        internal void Attach(DataGridView g)
        {
            if (grid == g) return;
            grid = g;
            g.CellFormatting += OnCellFormatting;
            g.CellPainting += (s, e) =>
            {
                DataRow r = Row(e.RowIndex);
                if (r == null || e.ColumnIndex != 0 || !CheckBoxes) return;
                e.PaintBackground(e.CellBounds, false);
                var box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
                ControlPaint.DrawCheckBox(e.Graphics, box, selected.Contains(r) ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                e.Handled = true;
            };
            g.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn c in g.Columns) if (c.Tag != null) g.AutoResizeColumn(c.Index, DataGridViewAutoSizeColumnMode.AllCells);
            };
            g.CellClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex == 0 && CheckBoxes) Tick(e.RowIndex, !selected.Contains(Row(e.RowIndex))); };
            g.ColumnHeaderMouseClick += (s, e) =>
            {
                if (e.ColumnIndex != 0 || !CheckBoxes) return;
                bool all = SelectedRowsCount == RowCount;
                for (int h = 0; h < RowCount; h++) Tick(h, !all);
            };
            BuildColumns();
        }

        /// <summary>The shown columns: the tick column, then the visible ones in VisibleIndex order.</summary>
        internal void BuildColumns()
        {
            if (grid == null) return;
            grid.DataSource = null;
            grid.Columns.Clear();
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.AlternatingRowsDefaultCellStyle.BackColor = OptionsView.EnableAppearanceEvenRow ? Color.AliceBlue : Color.Empty;
            if (CheckBoxes)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Width = 24, ReadOnly = true, SortMode = DataGridViewColumnSortMode.NotSortable });
            foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
            {
                var col = new DataGridViewTextBoxColumn
                {
                    Tag = c,
                    Name = c.Name,
                    HeaderText = c.Caption != "" ? c.Caption : c.FieldName,
                    DataPropertyName = Field(c.FieldName)?.ColumnName ?? ""
                };
                if (c.DisplayFormat.FormatType != FormatType.None) col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
                grid.Columns.Add(col);
            }
            grid.DataSource = Data;
        }

        void OnCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRow r = Row(e.RowIndex);
            if (r == null) return;
            var c = ((DataGridView)sender).Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) return;
            c.AppearanceCell.ApplyTo(e.CellStyle, false);
            if (selected.Contains(r)) e.CellStyle.BackColor = Color.LightSteelBlue;
            foreach (GridFormatRule f in FormatRules)
                if (f.Rule != null && (f.ColumnApplyTo ?? f.Column) == c && f.Rule.Matches(GetRowCellValue(e.RowIndex, (f.Column ?? c).FieldName)))
                    f.Rule.Appearance.ApplyTo(e.CellStyle, true);
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelTree
    {
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    public class GridFormatRule
    {
        public string Name { get; set; }
        public GridColumn Column { get; set; }
        public GridColumn ColumnApplyTo { get; set; }
        public FormatConditionRuleValue Rule { get; set; }
    }

    public class GridControl : Control, ISupportInitialize
    {
        readonly DataGridView master = NewGrid(), detail = NewGrid();
        readonly SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true };
        object dataSource;
        string dataMember = "";
        BaseView mainView;
        GridView detailView;
        int locks;

        public GridControl()
        {
            split.Panel1.Controls.Add(master);
            split.Panel2.Controls.Add(detail);
            Controls.Add(split);
            master.CurrentCellChanged += (s, e) => ShowDetail();
        }

        static DataGridView NewGrid()
        {
            return new DataGridView
            {
                Dock = DockStyle.Fill, AutoGenerateColumns = false, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersWidth = 24,
                BackgroundColor = SystemColors.Window
            };
        }

        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        /// <summary>
        /// UseEmbeddedNavigator is only stored in this stub and no navigator bar is shown, unlike
        /// DevExpress, which shows record navigation buttons under the grid when it is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource is SqlDataSource) ((SqlDataSource)dataSource).Filled -= OnFilled;
                dataSource = value;
                if (value is SqlDataSource) ((SqlDataSource)value).Filled += OnFilled;
                Rebind();
            }
        }

        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; Rebind(); } }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; if (value != null) value.GridControl = this; Rebind(); }
        }

        public void BeginUpdate() { locks++; }
        public void EndUpdate() { if (locks > 0) locks--; Rebind(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        void OnFilled(object sender, EventArgs e) { Rebind(); }

        internal GridView TemplateFor(DataRelation rel)
        {
            return LevelTree.Nodes.FirstOrDefault(n => n.RelationName == rel.RelationName)?.LevelTemplate as GridView;
        }

        void Rebind()
        {
            var view = mainView as GridView;
            if (locks > 0 || view == null) return;
            DataTable t = Table();
            view.Attach(master);
            view.Bind(t == null ? null : new DataView(t));
            // In this stub the lines of the focused row appear in a separate pane below the master
            // grid, rather than as expandable rows nested inside it as in DevExpress.
            detailView = view.Relation == null ? null : TemplateFor(view.Relation);
            split.Panel2Collapsed = detailView == null;
            if (detailView == null) return;
            detailView.Attach(detail);
            ShowDetail();
        }

        DataTable Table()
        {
            DataSet ds = dataSource is SqlDataSource ? ((SqlDataSource)dataSource).DataSet : dataSource as DataSet;
            if (ds != null) return dataMember == "" ? (ds.Tables.Count > 0 ? ds.Tables[0] : null) : ds.Tables[dataMember];
            return dataSource as DataTable ?? (dataSource as DataView)?.Table;
        }

        // The detail pane shows the lines of the focused row.
        void ShowDetail()
        {
            var view = mainView as GridView;
            DataRelation rel = view?.Relation;
            if (detailView == null || rel == null) return;
            int h = master.CurrentCell?.RowIndex ?? -1;
            detailView.Bind(h >= 0 && h < view.RowCount ? view.Data[h].CreateChildView(rel) : null);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Height > 120) split.SplitterDistance = Height * 3 / 5;
        }
    }
}
