/*
 * Two controls for the query screens. UCmoney reads its text as an amount. UCDataList copies the
 * rows of UcDataSource into a grid whose columns come from a transaction's interface, with an
 * optional tick column first. It reports the selected and ticked rows by grid index, which matches
 * the row index in UcDataSource because rows are added in order and sorting is off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using CLNewStrQuery;

namespace PubControl
{
    /// <summary>An amount box: Value is the number typed, 0 when there is none.</summary>
    public class UCmoney : TextBox
    {
        public double Value
        {
            get
            {
                double value;
                // Commas are removed and parsing is invariant, so 1,234.50 gives 1234.5, and empty
                // or non-numeric text gives 0.
                return double.TryParse(Text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
            }
        }
    }

    /// <summary>
    /// The result list: the rows of UcDataSource under the captions of a transaction's interface,
    /// with a check column in front unless HideCheckColumn is set. Row i of the list is row i of
    /// UcDataSource.
    /// </summary>
    public class UCDataList : UserControl
    {
        private readonly DataGridView grid = new DataGridView();

        public UCDataList()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.MultiSelect = false;
            grid.RowHeadersVisible = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Commits a tick as soon as it is clicked, so GetCheckedIndices sees it without the
            // user leaving the cell.
            grid.CurrentCellDirtyStateChanged += (s, e) => grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
            Controls.Add(grid);
        }

        public string TransCode { get; set; }
        public DataTable UcDataSource { get; set; }
        /// <summary>
        /// True by default, so CheckAll and GetCheckedIndices do nothing until a screen sets this
        /// to false before BindDatatoGrid.
        /// </summary>
        public bool HideCheckColumn { get; set; } = true;

        /// <summary>Kept for the designers that set it.</summary>
        public bool IsShowDetail { get; set; }

        /// <summary>The selected row, or -1.</summary>
        public int SelectedIndex
        {
            // MultiSelect is off, so at most one row is selected.
            get { return grid.SelectedRows.Count == 0 ? -1 : grid.SelectedRows[0].Index; }
        }

        /// <summary>Ticks or clears every row.</summary>
        public bool CheckAll
        {
            set
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (!HideCheckColumn)
                    {
                        // Cell 0 is the tick column only when that column is shown.
                        row.Cells[0].Value = value;
                    }
                }
            }
        }

        public void BindDatatoGrid(string transCode)
        {
            csDataImport head = new csDataImport();
            head.loadHeadByInterFace(transCode);
            // Values are copied, not bound, so later changes to UcDataSource show only after
            // another call.
            grid.Rows.Clear();
            grid.Columns.Clear();
            if (!HideCheckColumn)
            {
                grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "", Width = 30 });
            }
            foreach (DataColumn column in head.dtIccData.Columns)
            {
                int added = grid.Columns.Add(column.ColumnName, column.Caption);
                grid.Columns[added].ReadOnly = true;
                grid.Columns[added].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (UcDataSource != null)
            {
                foreach (DataRow source in UcDataSource.Rows)
                {
                    List<object> cells = new List<object>();
                    if (!HideCheckColumn)
                    {
                        cells.Add(false);
                    }
                    foreach (DataColumn column in head.dtIccData.Columns)
                    {
                        // Cells follow the interface's column order; a column missing from
                        // UcDataSource is left empty.
                        cells.Add(UcDataSource.Columns.Contains(column.ColumnName) ? source[column.ColumnName] : null);
                    }
                    grid.Rows.Add(cells.ToArray());
                }
            }
            // No row starts selected, so SelectedIndex is -1 until the user clicks one.
            grid.ClearSelection();
        }

        public void ClearRows()
        {
            // Columns and UcDataSource stay as they are.
            grid.Rows.Clear();
        }

        /// <summary>The indices of the ticked rows.</summary>
        public int[] GetCheckedIndices()
        {
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (!HideCheckColumn && true.Equals(row.Cells[0].Value))
                {
                    rows.Add(row.Index);
                }
            }
            return rows.ToArray();
        }
    }
}
