using System;
using System.Windows.Forms;

namespace PQA
{
    static class Program
    {
        /// <summary>
        /// Starts the main window. With two arguments, &lt;view&gt; &lt;path&gt;, the window opens
        /// that view on that path once it is shown, through the same code as its File menu.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form_main form = new Form_main();
            if (args.Length == 2)
            {
                form.Shown += (sender, e) => form.OpenView(args[0], args[1]);
            }
            Application.Run(form);
        }
    }
}
