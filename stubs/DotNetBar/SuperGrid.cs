// Stand-in for DevComponents DotNetBar SuperGrid (part of a commercial control suite, which can't
// be had here): a working grid built on DataGridView. The code fills PrimaryGrid (its columns, and
// rows made by NewRow whose cells hold values); the grid shows them.
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public enum ColumnSortMode { None, Single, Multiple }
    public enum ColumnAutoSizeMode { NotSet, None, Fill }

    /// <summary>The control: a DataGridView that shows its PrimaryGrid.</summary>
    public partial class SuperGridControl : Control
    {
        internal readonly DataGridView View = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            RowHeadersVisible = false,
        };

        public SuperGridControl()
        {
            Controls.Add(View);
            PrimaryGrid = new GridPanel(this);
        }

        public GridPanel PrimaryGrid { get; }
    }

    /// <summary>The grid's columns and rows.</summary>
    public partial class GridPanel
    {
        private readonly SuperGridControl grid;
        private ColumnAutoSizeMode columnAutoSizeMode;

        internal GridPanel(SuperGridControl grid)
        {
            this.grid = grid;
            Columns = new GridColumnCollection(grid);
            Rows = new GridRowCollection(grid);
        }

        public GridColumnCollection Columns { get; }
        public GridRowCollection Rows { get; }

        public ColumnAutoSizeMode ColumnAutoSizeMode
        {
            get => columnAutoSizeMode;
            set
            {
                columnAutoSizeMode = value;
                grid.View.AutoSizeColumnsMode = value == ColumnAutoSizeMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        /// <summary>A row with one empty cell for each column, not yet in the grid.</summary>
        public GridRow NewRow()
        {
            return new GridRow(Columns.Count);
        }
    }

    public partial class GridColumn
    {
        public string Name { get; set; } = "";
        public string HeaderText { get; set; } = "";
        public ColumnSortMode ColumnSortMode { get; set; } = ColumnSortMode.Single;
    }

    public partial class GridColumnCollection : List<GridColumn>
    {
        private readonly SuperGridControl grid;

        internal GridColumnCollection(SuperGridControl grid) { this.grid = grid; }

        public new void Add(GridColumn column)
        {
            base.Add(column);
            int index = grid.View.Columns.Add(column.Name, column.HeaderText);
            grid.View.Columns[index].SortMode = column.ColumnSortMode == ColumnSortMode.None ? DataGridViewColumnSortMode.NotSortable : DataGridViewColumnSortMode.Automatic;
        }
    }

    public partial class GridRowCollection : List<GridRow>
    {
        private readonly SuperGridControl grid;

        internal GridRowCollection(SuperGridControl grid) { this.grid = grid; }

        /// <summary>Adds the row, and shows its cells' values in the grid from then on.</summary>
        public new void Add(GridRow row)
        {
            base.Add(row);
            row.Show(grid.View.Rows[grid.View.Rows.Add()]);
        }
    }

    public partial class GridRow
    {
        private readonly List<GridCell> cells = new List<GridCell>();

        public GridRow(int cellCount)
        {
            for (int i = 0; i < cellCount; i++)
            {
                cells.Add(new GridCell());
            }
        }

        public GridCell this[int index] => cells[index];

        internal void Show(DataGridViewRow row)
        {
            for (int i = 0; i < cells.Count && i < row.Cells.Count; i++)
            {
                cells[i].Shown = row.Cells[i];
            }
        }
    }

    public partial class GridCell
    {
        private object value;
        private DataGridViewCell shown;

        public object Value
        {
            get => value;
            set
            {
                this.value = value;
                if (shown != null) shown.Value = value;
            }
        }

        internal DataGridViewCell Shown
        {
            set { shown = value; shown.Value = this.value; }
        }
    }
}
