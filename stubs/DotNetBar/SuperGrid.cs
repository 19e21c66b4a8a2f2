// Stand-in for DevComponents DotNetBar SuperGrid (part of a commercial control suite, which can't
// be had here): a working grid. Its rows, cells and styles are kept as the code sets them and shown
// in a DataGridView that reads them back.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnSortMode { None, Single, Multiple }

    public enum ColumnAutoSizeMode { NotSet, None, AllCells, DisplayedCells, ColumnHeader, Fill }

    /// <summary>A part of a grid; a change to it is passed up to the grid that shows it.</summary>
    public partial class GridElement
    {
        internal GridElement Parent { get; set; }

        internal virtual void OnChanged() => Parent?.OnChanged();
    }

    public partial class GridColumn : GridElement
    {
        public string Name { get; set; } = "";
        public string HeaderText { get; set; } = "";
        public ColumnSortMode ColumnSortMode { get; set; } = ColumnSortMode.Single;
    }

    public partial class GridCell : GridElement
    {
        private object value;

        public object Value
        {
            get => value;
            set { this.value = value; OnChanged(); }
        }

        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
    }

    /// <summary>A row: one cell for each column of its panel.</summary>
    public partial class GridRow : GridElement
    {
        internal GridRow(int cells)
        {
            for (int i = 0; i < cells; i++)
            {
                Cells.Add(new GridCell { Parent = this });
            }
        }

        public Collection<GridCell> Cells { get; } = new Collection<GridCell>();

        public GridCell this[int index] => Cells[index];
    }

    /// <summary>The columns or rows of a panel, which tell the panel when they change.</summary>
    public partial class GridElementCollection<T> : Collection<T> where T : GridElement
    {
        private readonly GridElement owner;

        internal GridElementCollection(GridElement owner) { this.owner = owner; }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = owner;
            base.InsertItem(index, item);
            owner.OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.OnChanged();
        }
    }

    public partial class GridPanel : GridElement
    {
        private ColumnAutoSizeMode autoSizeMode;

        public GridPanel()
        {
            Columns = new GridElementCollection<GridColumn>(this);
            Rows = new GridElementCollection<GridElement>(this);
        }

        public GridElementCollection<GridColumn> Columns { get; }
        public GridElementCollection<GridElement> Rows { get; }

        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; OnChanged(); }
        }

        internal event Action Changed;

        internal override void OnChanged() => Changed?.Invoke();

        /// <summary>A new row, not yet added, with one empty cell for each column.</summary>
        public GridRow NewRow() => new GridRow(Columns.Count);

        /// <summary>The cell at that row and column, which then knows where it is; null where there is none.</summary>
        public GridCell GetCell(int rowIndex, int columnIndex)
        {
            GridRow row = rowIndex >= 0 && rowIndex < Rows.Count ? Rows[rowIndex] as GridRow : null;
            if (row == null || columnIndex < 0 || columnIndex >= row.Cells.Count)
            {
                return null;
            }
            GridCell cell = row.Cells[columnIndex];
            cell.RowIndex = rowIndex;
            cell.ColumnIndex = columnIndex;
            return cell;
        }
    }

    /// <summary>The grid control: shows its PrimaryGrid in a DataGridView that reads the cells.</summary>
    public partial class SuperGridControl : Control
    {
        private readonly DataGridView view = new DataGridView
        {
            Dock = DockStyle.Fill, VirtualMode = true, ReadOnly = true, AllowUserToAddRows = false,
            AllowUserToDeleteRows = false, RowHeadersVisible = false,
        };

        public SuperGridControl()
        {
            PrimaryGrid.Changed += Rebuild;
            view.CellValueNeeded += (s, e) => e.Value = GetCell(PrimaryGrid, e.RowIndex, e.ColumnIndex)?.Value;
            view.CellFormatting += (s, e) =>
            {
                CellVisualStyle style = GetCell(PrimaryGrid, e.RowIndex, e.ColumnIndex)?.CellStyles.Default;
                Font font = style?.Font ?? DefaultVisualStyles.CellStyles.Default.Font;
                if (font != null) e.CellStyle.Font = font;
                if (style != null && !style.TextColor.IsEmpty) e.CellStyle.ForeColor = style.TextColor;
            };
            Controls.Add(view);
        }

        public GridPanel PrimaryGrid { get; } = new GridPanel();
        public DefaultVisualStyles DefaultVisualStyles { get; } = new DefaultVisualStyles();

        /// <summary>The cell at row and column of the panel, or null where there is none.</summary>
        public GridCell GetCell(GridPanel panel, int row, int column) => panel.GetCell(row, column);

        private void Rebuild()
        {
            if (view.ColumnCount != PrimaryGrid.Columns.Count)
            {
                view.Columns.Clear();
                foreach (GridColumn column in PrimaryGrid.Columns)
                {
                    view.Columns.Add(column.Name, column.HeaderText);
                }
            }
            view.RowCount = view.ColumnCount > 0 ? PrimaryGrid.Rows.Count : 0;
            view.AutoSizeColumnsMode = PrimaryGrid.ColumnAutoSizeMode == ColumnAutoSizeMode.AllCells ? DataGridViewAutoSizeColumnsMode.AllCells
                : PrimaryGrid.ColumnAutoSizeMode == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            view.Invalidate();
        }
    }
}

namespace DevComponents.DotNetBar.SuperGrid.Style
{
    /// <summary>How a cell is drawn: an empty colour or a null font leaves the grid's own.</summary>
    public partial class CellVisualStyle
    {
        public Color TextColor { get; set; }
        public Font Font { get; set; }
    }

    public partial class CellVisualStyles
    {
        public CellVisualStyle Default { get; } = new CellVisualStyle();
    }

    public partial class DefaultVisualStyles
    {
        public CellVisualStyles CellStyles { get; } = new CellVisualStyles();
    }
}
