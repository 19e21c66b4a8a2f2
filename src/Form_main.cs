using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PQA
{
    /// <summary>
    /// The main window: an MDI container whose File and Standard check menus open the views on a
    /// recording, and whose View, Export and Report menus act on the active view.
    /// </summary>
    public class Form_main : Form
    {
        /// <summary>The main window, for the views that call back into it.</summary>
        public static Form_main main;
        /// <summary>The progress dialog of the view being opened.</summary>
        public static Form_progress progressForm;
        /// <summary>The program's data folder: MyConfig.INI and the files the views write.</summary>
        public static string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PQA");
        /// <summary>The colours of the phases L1, L2, L3 and N.</summary>
        public static Color[] colorLine = new Color[] { Color.Gold, Color.Green, Color.Red, Color.Blue };
        /// <summary>When true, times are shifted by dTimeZone hours instead of the local zone.</summary>
        public static bool bSetTimezone = false;
        public static double dTimeZone = 0;
        /// <summary>The logger recording being opened: its file names without .csv, and its first and last time.</summary>
        public string[] aryFileName;
        public DateTime startTime, endTime;

        /// <summary>Each view: its name on the command line, its menu text and how it opens a folder.</summary>
        private static readonly (string name, string text, Func<string, Form> open)[] views =
        {
            ("inverter", "Open power inverter folder...", path => new Form_PowerInverter(path)),
            ("pqa2", "Open recording folder...", path => new Form_pqa2Folder(path)),
            ("logger", "Open logger folder...", path => main.OpenLogger(path)),
            ("inrush", "Open inrush folder...", path => new Form_inrushFolder(path)),
            ("transient", "Open transient folder...", path => new Form_transientFolder(path)),
        };

        /// <summary>The standard checks: their name on the command line, menu text and Form_GOST type.</summary>
        private static readonly (string name, string text, int type)[] checks =
        {
            ("gost1", "GOST, type 1...", 1),
            ("gost2", "GOST, type 2...", 2),
            ("gost3", "GOST, type 3...", 3),
            ("gost4", "GOST, type 4...", 4),
            ("en50160", "EN 50160...", 0),
        };

        private readonly ToolStripMenuItem menuYZoomIn;
        private readonly ToolStripMenuItem menuYZoomOut;

        public Form_main()
        {
            main = this;
            Directory.CreateDirectory(strDir);
            IniFiles ini = new IniFiles(Path.Combine(strDir, "MyConfig.INI"));
            if (ini.ExistINIFile())
            {
                bSetTimezone = ini.ReadString("TimezoneSetting", "bSetManual", "0") == "1";
                dTimeZone = Convert.ToDouble(ini.ReadString("TimezoneSetting", "timeZone", "0"), System.Globalization.CultureInfo.InvariantCulture);
            }

            Text = "PQA";
            IsMdiContainer = true;
            Size = new Size(1200, 800);
            WindowState = FormWindowState.Maximized;
            MenuStrip menu = new MenuStrip();
            ToolStripMenuItem file = new ToolStripMenuItem("File");
            foreach (var entry in views)
            {
                string name = entry.name;
                file.DropDownItems.Add(entry.text, null, (s, e) => OpenFolder(name));
            }
            file.DropDownItems.Add(new ToolStripSeparator());
            file.DropDownItems.Add("Exit", null, (s, e) => Close());
            ToolStripMenuItem check = new ToolStripMenuItem("Standard check");
            foreach (var entry in checks)
            {
                string name = entry.name;
                check.DropDownItems.Add(entry.text, null, (s, e) => OpenFile(name));
            }
            ToolStripMenuItem view = new ToolStripMenuItem("View");
            view.DropDownItems.Add("X zoom in", null, (s, e) => CallActiveView("XZoomIn"));
            view.DropDownItems.Add("X zoom out", null, (s, e) => CallActiveView("XZoomOut"));
            menuYZoomIn = (ToolStripMenuItem)view.DropDownItems.Add("Y zoom in", null, (s, e) => CallActiveView("YZoomIn"));
            menuYZoomOut = (ToolStripMenuItem)view.DropDownItems.Add("Y zoom out", null, (s, e) => CallActiveView("YZoomOut"));
            view.DropDownItems.Add("Move line", null, (s, e) => CallActiveView("MoveLine"));
            view.DropDownItems.Add("Arrow", null, (s, e) => CallActiveView("Arrow"));
            view.DropDownItems.Add("Adaptive", null, (s, e) => CallActiveView("Adaptive"));
            view.DropDownItems.Add("Print", null, (s, e) => CallActiveView("Print"));
            ToolStripMenuItem export = new ToolStripMenuItem("Export");
            export.DropDownItems.Add("Export CSV...", null, (s, e) => ExportCsv());
            export.DropDownItems.Add("Export Excel...", null, (s, e) => ExportExcel());
            menu.Items.Add(file);
            menu.Items.Add(check);
            menu.Items.Add(view);
            menu.Items.Add(export);
            ToolStripMenuItem report = new ToolStripMenuItem("Report");
            report.DropDownItems.Add("Word report...", null, (s, e) => OpenReport());
            report.DropDownItems.Add("Evaluation report...", null, (s, e) => OpenReport2());
            menu.Items.Add(report);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        public void SetMenuYZoomIn(bool bEnable)
        {
            menuYZoomIn.Enabled = bEnable;
        }

        public void SetMenuYZoomOut(bool bEnable)
        {
            menuYZoomOut.Enabled = bEnable;
        }

        /// <summary>Asks for a folder, then opens the view on it.</summary>
        private void OpenFolder(string view)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenView(view, dlg.SelectedPath);
                }
            }
        }

        /// <summary>Asks for one recording file, then opens the view (a standard check) on it.</summary>
        private void OpenFile(string view)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Recording (*.pqa2)|*.pqa2" })
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    OpenView(view, dlg.FileName);
                }
            }
        }

        /// <summary>Opens the named view on path as a child window, behind a new progress dialog.</summary>
        public Form OpenView(string view, string path)
        {
            int check = Array.FindIndex(checks, c => c.name == view);
            var entry = Array.Find(views, v => v.name == view);
            Form form;
            if (check >= 0)
            {
                // A standard check: Form_GOST of that type on a Form_pqa2 holding the file.
                form = new Form_GOST(new Form_pqa2(path), checks[check].type);
            }
            else if (entry.open == null)
            {
                MessageBox.Show("Unknown view: " + view);
                return null;
            }
            else
            {
                progressForm = new Form_progress();
                progressForm.Show(this);
                form = entry.open(path);
            }
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
            return form;
        }

        /// <summary>
        /// Fills aryFileName, startTime and endTime from a folder of logger CSV files, then makes the
        /// logger view on it: b23 when the rows hold two columns (energy files always do). THD names
        /// come first, since Form_logger lists UTHD/ITHD only when they precede the harmonics. The
        /// view drives no progress, so the dialog closes once the folder is read.
        /// </summary>
        private Form OpenLogger(string path)
        {
            string[] files = Directory.GetFiles(path, "*.csv").OrderBy(f => f, StringComparer.Ordinal).ToArray();
            bool b23 = false;
            startTime = DateTime.MaxValue;
            endTime = DateTime.MinValue;
            foreach (string file in files)
            {
                string[] rows = File.ReadAllLines(file).Where(r => r.Length > 0).ToArray();
                if (rows.Length == 0) continue;
                string[] first = rows[0].Split(',');
                b23 |= first.Length == 2 && !Path.GetFileName(file).StartsWith("Energy");
                DateTime t0 = DateTime.Parse(first[0]), t1 = DateTime.Parse(rows[rows.Length - 1].Split(',')[0]);
                if (t0 < startTime) startTime = t0;
                if (t1 > endTime) endTime = t1;
            }
            aryFileName = files.Select(Path.GetFileNameWithoutExtension).OrderBy(n => !n.Contains("THD")).ToArray();
            progressForm.SetProgressValue(100);
            return new Form_logger(this, b23, path.TrimEnd('\\', '/') + Path.DirectorySeparatorChar);
        }

        /// <summary>Opens the CSV export dialog on the active recording folder.</summary>
        private void ExportCsv()
        {
            if (ActiveMdiChild is Form_pqa2Folder folder)
            {
                using (Form_ChooseToCSV dlg = new Form_ChooseToCSV(folder))
                {
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>Opens the Excel report dialog on the active recording folder.</summary>
        private void ExportExcel()
        {
            if (ActiveMdiChild is Form_pqa2Folder folder)
            {
                using (Form_ExcelSetting dlg = new Form_ExcelSetting(folder))
                {
                    dlg.ShowDialog(this);
                }
            }
        }

        /// <summary>Opens the Word report on the active recording folder or logger view.</summary>
        public Form OpenReport()
        {
            Form form = ActiveMdiChild is Form_pqa2Folder folder ? new Form_report(folder) : ActiveMdiChild is Form_logger logger ? new Form_report(logger) : null;
            form?.Show(this);
            return form;
        }

        /// <summary>Opens the evaluation report on the active recording folder or logger view.</summary>
        public Form OpenReport2()
        {
            Form form = ActiveMdiChild is Form_pqa2Folder folder ? new Form_report2(folder) : ActiveMdiChild is Form_logger logger ? new Form_report2(logger) : null;
            form?.Show(this);
            return form;
        }

        /// <summary>Calls the public method of that name on the active view, where it has one.</summary>
        public void CallActiveView(string method)
        {
            Form child = ActiveMdiChild;
            MethodInfo info = child?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            info?.Invoke(child, null);
        }
    }
}
