/*
 * Builds a window with the company's properties on the left, an editable list of reports in the
 * middle and a calculation result on the right, under a row of buttons. Each button hands the
 * selected report and the shared company, or every report, to one MainKeyFiguresCalculation
 * instance through Run. Run logs the run and shows one result object. The company, report list and
 * grids live for the form's lifetime, so whatever was last edited in them is what the next
 * calculation reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Data.Model;

namespace CVRConnect
{
    public class DatahubMainForm : Form
    {
        /// <summary>
        /// Run increments ImportRunNumber once per button press, including presses whose
        /// calculation fails.
        /// </summary>
        public Variables Vars = new Variables();

        private readonly MainKeyFiguresCalculation _calculation = new MainKeyFiguresCalculation();
        private readonly Company _company = new Company();
        /// <summary>
        /// A BindingList makes reports added by AddReport appear in _reportsGrid without rebinding.
        /// </summary>
        private readonly BindingList<Report> _reports = new BindingList<Report>();
        private readonly DataGridView _reportsGrid = new DataGridView();
        private readonly PropertyGrid _reportGrid = new PropertyGrid();
        private readonly PropertyGrid _resultGrid = new PropertyGrid();

        public DatahubMainForm()
        {
            new LogClass(this);

            Text = "CVRConnect";
            Width = 1200;
            Height = 700;

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            AddButton(buttons, "Add report", AddReport);
            // SelectedReport is null while the grid has no current row; any exception the
            // calculation then throws is caught and reported by Run.
            AddButton(buttons, "Key figures", () => Run("Key figures", () => _calculation.CalcFigures(SelectedReport(), _company)));
            AddButton(buttons, "Summary figures", () => Run("Summary figures", () => _calculation.CalcSummaryFigures(SelectedReport(), _company)));
            // The summed and average figures receive a copy of all reports taken at the moment of
            // the click.
            AddButton(buttons, "Summed figures", () => Run("Summed figures", () => _calculation.CalcSummaryFiguresSummed(_reports.ToList())));
            AddButton(buttons, "Average figures", () => Run("Average figures", () => _calculation.CalcSummaryFiguresAverage(_reports.ToList())));

            _reportsGrid.Dock = DockStyle.Fill;
            // Rows come only from AddReport, so each row's bound item is a Report.
            _reportsGrid.AllowUserToAddRows = false;
            _reportsGrid.DataSource = _reports;
            _reportsGrid.SelectionChanged += (sender, e) => _reportGrid.SelectedObject = SelectedReport();
            _reportGrid.Dock = DockStyle.Fill;
            // Redraws the table so an edit made in the lower property grid shows in its row.
            _reportGrid.PropertyValueChanged += (sender, e) => _reportsGrid.Refresh();
            var reports = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            reports.Panel1.Controls.Add(_reportsGrid);
            reports.Panel2.Controls.Add(_reportGrid);

            _resultGrid.Dock = DockStyle.Fill;
            object shownValue = null;
            // Remembers the value an item had when it was selected in the result grid.
            _resultGrid.SelectedGridItemChanged += (sender, e) => shownValue = e.NewSelection == null ? null : e.NewSelection.Value;
            _resultGrid.PropertyValueChanged += (sender, e) =>
            {
                // Writes that remembered value back over the edit, so the result object keeps its
                // computed value.
                e.ChangedItem.PropertyDescriptor.SetValue(_resultGrid.SelectedObject, shownValue);
                _resultGrid.Refresh();
            };

            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30));
            layout.Controls.Add(Group("Company", new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = _company }), 0, 0);
            layout.Controls.Add(Group("Reports", reports), 1, 0);
            layout.Controls.Add(Group("Result", _resultGrid), 2, 0);

            // The fill layout is added before the top-docked buttons so the buttons take the top
            // strip and the layout fills the rest below them.
            Controls.Add(layout);
            Controls.Add(buttons);
        }

        private static void AddButton(Control parent, string text, Action click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (sender, e) => click();
            parent.Controls.Add(button);
        }

        private static GroupBox Group(string text, Control content)
        {
            var group = new GroupBox { Text = text, Dock = DockStyle.Fill };
            group.Controls.Add(content);
            return group;
        }

        private Report SelectedReport()
        {
            // Returns null before the first report is added.
            return _reportsGrid.CurrentRow == null ? null : (Report)_reportsGrid.CurrentRow.DataBoundItem;
        }

        private void AddReport()
        {
            _reports.Add(new Report());
            // Making the new row current raises SelectionChanged, which shows the new report in
            // the lower grid.
            _reportsGrid.CurrentCell = _reportsGrid.Rows[_reports.Count - 1].Cells[0];
        }

        private void Run(string calculation, Func<object> calculate)
        {
            // The counter is incremented before the calculation runs, so failed runs are counted
            // too.
            Vars.ImportRunNumber++;
            string line = calculation + " on " + _reports.Count + " report(s)";
            object result;
            try
            {
                result = calculate();
            }
            catch (Exception ex)
            {
                // On failure the error is logged and shown, and the previous result stays in the
                // grid.
                LogClass.Logger(line + ": " + ex.Message);
                MessageBox.Show(this, ex.Message, calculation, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LogClass.Logger(line);

            var list = result as IList;
            if (list != null)
            {
                // A list result is reduced to its first item: three figures show item 0, and an
                // empty list becomes null.
                result = list.Count > 0 ? list[0] : null;
            }
            if (result == null)
            {
                _resultGrid.SelectedObject = null;
                MessageBox.Show(this, calculation + ": there is no result.", calculation);
                return;
            }
            _resultGrid.SelectedObject = result;
        }
    }
}
