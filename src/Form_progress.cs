using System.Windows.Forms;

namespace PQA
{
    /// <summary>
    /// The progress dialog that the views drive while they read a recording. No caller closes it:
    /// it closes itself when the value reaches 100.
    /// </summary>
    public class Form_progress : Form
    {
        private readonly ProgressBar progressBar = new ProgressBar { Dock = DockStyle.Fill };

        public Form_progress()
        {
            Text = "Loading...";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(360, 32);
            ControlBox = false;
            ShowInTaskbar = false;
            Controls.Add(progressBar);
        }

        public void SetProgressValue(int nValue)
        {
            progressBar.Value = System.Math.Max(0, System.Math.Min(100, nValue));
            if (nValue >= 100)
            {
                Close();
            }
        }
    }
}
