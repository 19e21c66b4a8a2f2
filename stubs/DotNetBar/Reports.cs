// Stand-in for DevComponents DotNetBar (see Core.cs): the members that Form_report and
// Form_report2 call and the other stub files lack: the date and time fields of Form_report2, and
// the items grid of Form_report, whose check box cells a click ticks or clears.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace DevComponents.DotNetBar
{
    public enum eShortcut { None, AltDown }

    public partial class ElementStyle
    {
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
    }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Long, Short, Time, Custom }
}

namespace DevComponents.Editors.DateTimeAdv
{
    public enum eTimeSelectorFormat { Default, HoursMinutes }

    /// <summary>The calendar that drops down from a DateTimeInput: its settings only.</summary>
    public partial class MonthCalendarAdv
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle CommandsBackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public DevComponents.DotNetBar.ElementStyle NavigationBackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public bool TodayButtonVisible { get; set; }
        public bool Visible { get; set; } = true;
    }

    public partial class InputButtonSettings
    {
        public DevComponents.DotNetBar.eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    /// <summary>A date or time field, on a TextBox: it keeps the Text it is given as it is.</summary>
    public partial class DateTimeInput : TextBox, ISupportInitialize
    {
        public DevComponents.DotNetBar.ElementStyle BackgroundStyle { get; } = new DevComponents.DotNetBar.ElementStyle();
        public InputButtonSettings ButtonDropDown { get; } = new InputButtonSettings();
        public MonthCalendarAdv MonthCalendar { get; } = new MonthCalendarAdv();
        public string CustomFormat { get; set; }
        public DevComponents.Editors.eDateTimePickerFormat Format { get; set; }
        public bool IsPopupCalendarOpen { get; set; }
        public bool ShowUpDown { get; set; }
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
        public eTimeSelectorFormat TimeSelectorTimeFormat { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevComponents.DotNetBar.SuperGrid
{
    /// <summary>The editor of a column whose cells are check boxes holding bool values.</summary>
    public partial class GridCheckBoxXEditControl : CheckBoxX { }

    public class GridCellClickEventArgs : EventArgs
    {
        public GridCellClickEventArgs(GridCell gridCell) { GridCell = gridCell; }

        public GridCell GridCell { get; }
    }

    /// <summary>A click on a cell ticks or clears it where its column edits check boxes, then reports it.</summary>
    public partial class SuperGridControl
    {
        private EventHandler<GridCellClickEventArgs> cellClick;

        public event EventHandler<GridCellClickEventArgs> CellClick
        {
            add
            {
                if (cellClick == null) view.CellClick += View_CellClick;
                cellClick += value;
            }
            remove { cellClick -= value; }
        }

        private void View_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            GridCell cell = PrimaryGrid.GetCell(e.RowIndex, e.ColumnIndex);
            if (PrimaryGrid.Columns[e.ColumnIndex].EditorType == typeof(GridCheckBoxXEditControl) && !cell.ReadOnly && cell.Value is bool ticked)
            {
                cell.Value = !ticked;
            }
            cellClick?.Invoke(this, new GridCellClickEventArgs(cell));
        }
    }

    public partial class GridPanel
    {
        public bool ShowRowHeaders { get; set; } = true;
    }

    public partial class GridColumn
    {
        public Type EditorType { get; set; }
    }

    public partial class GridRow
    {
        /// <summary>A row holding these cells, as the designer builds one.</summary>
        public GridRow(params GridCell[] gridCells)
        {
            foreach (GridCell cell in gridCells)
            {
                cell.Parent = this;
                Cells.Add(cell);
            }
        }
    }

    public partial class GridCell
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public int RowIndex { get; internal set; }
        public int ColumnIndex { get; internal set; }
    }
}
