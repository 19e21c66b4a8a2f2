using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace PQA
{
    /// <summary>
    /// The main window: an MDI container whose File menu opens the views on a recording and whose
    /// View menu acts on the active view.
    /// </summary>
    public class Form_main : Form
    {
        /// <summary>The main window, for the views that call back into it.</summary>
        public static Form_main main;
        /// <summary>The progress dialog of the view being opened.</summary>
        public static Form_progress progressForm = new Form_progress();
        /// <summary>The program's data folder: MyConfig.INI and the files the views write.</summary>
        public static string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PQA");
        /// <summary>The colours of the phases L1, L2, L3 and N.</summary>
        public static Color[] colorLine = new Color[] { Color.Gold, Color.Green, Color.Red, Color.Blue };
        /// <summary>When true, times are shifted by dTimeZone hours instead of the local zone.</summary>
        public static bool bSetTimezone = false;
        public static double dTimeZone = 0;

        /// <summary>Each view: its name on the command line, its menu text and how it opens a folder.</summary>
        private static readonly (string name, string text, Func<string, Form> open)[] views =
        {
            ("inverter", "Open power inverter folder...", path => new Form_PowerInverter(path)),
            ("pqa2", "Open recording folder...", path => new Form_pqa2Folder(path)),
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
            menu.Items.Add(view);
            menu.Items.Add(export);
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

        /// <summary>Opens the named view on path as a child window, behind a new progress dialog.</summary>
        public Form OpenView(string view, string path)
        {
            var entry = Array.Find(views, v => v.name == view);
            if (entry.open == null)
            {
                MessageBox.Show("Unknown view: " + view);
                return null;
            }
            progressForm = new Form_progress();
            progressForm.Show(this);
            Form form = entry.open(path);
            form.MdiParent = this;
            form.WindowState = FormWindowState.Maximized;
            form.Show();
            return form;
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

        /// <summary>Calls the public method of that name on the active view, where it has one.</summary>
        public void CallActiveView(string method)
        {
            Form child = ActiveMdiChild;
            MethodInfo info = child?.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance, null, Type.EmptyTypes, null);
            info?.Invoke(child, null);
        }
    }
}
