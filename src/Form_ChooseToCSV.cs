/*
 * Lets the user choose which measured quantities to export to CSV, then starts the export on a
 * background thread. On load it reads flags, a join mode and a folder path from the
 * Form_pqa2Folder passed to the constructor. It also checks which harmonic data files exist in
 * that folder. From these it enables and ticks only the check boxes whose data is present. The
 * convert button asks for a target folder, starting from a path stored in an INI file;
 * ConvertToFolder checks that folder, stores it in strSavePath and runs ThreadFun on a new thread,
 * while ShowProgressBar shows the shared progress dialog and points myHandle at its
 * SetProgressValue.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace PQA
{
    public partial class Form_ChooseToCSV : Form
    {
        /// <summary>
        /// Source of every flag, the join mode and the folder path that Load reads; Load uses it
        /// with no null check, so it must be set before the form loads.
        /// </summary>
        private Form_pqa2Folder frm_pqa2Folder = null;
        /// <summary>
        /// Target folder for the export; ConvertToFolder writes it on the UI thread just before
        /// starting the worker thread, so the thread sees a path that has already passed the
        /// existence check.
        /// </summary>
        private String strSavePath;
        /// <summary>
        /// One progress dialog, created together with this form and shown by ShowProgressBar;
        /// myHandle is bound to this instance's SetProgressValue.
        /// </summary>
        private Form_progress progressForm = new Form_progress(); 
        /// <summary>
        /// Assigned by ThreadFun before it posts ShowProgressBar, so its first progress call never
        /// finds it null.
        /// </summary>
        private funHandle myHandle;
        /// <summary>
        /// Callback signature for progress reporting: one integer value handed to the progress
        /// form.
        /// </summary>
        private delegate void funHandle(int nValue);

        /// <summary>One harmonic order of one channel: its RMS value and its phase angle.</summary>
        private struct structHarm
        {
            public float rms;
            public float angle;
        }

        /// <summary>
        /// Designer-held container and controls; the check boxes below are the export choices that
        /// Load enables and ticks according to the data available.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFreq10;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUpk;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUrms;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxFreq;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIangle;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIcf;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIpk;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIfund;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIdc;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIrms;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUangle;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUcf;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUfund;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUdc;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxTan;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPF;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxS;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxCos;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxQ;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxP;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnergyS;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnergyQ;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxEnergyP;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPlt;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxPst;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIzero;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUzero;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIneg;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUneg;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIz;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUz;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIn;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUn;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIpos;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxUpos;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIInHarm99;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIInHarm49;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIHarm100;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxIHarm50;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxITHD;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxVHarm100;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxVHarm50;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxVTHD;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX38;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX35;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX37;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxVInHarm99;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxVInHarm49;
        private DevComponents.DotNetBar.ButtonX buttonCancel;
        private DevComponents.DotNetBar.ButtonX buttonConvert;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxQT;

        /// <summary>
        /// Leaves frm_pqa2Folder null, so Load would fail on its first line; a form meant to be
        /// shown needs the other constructor.
        /// </summary>
        public Form_ChooseToCSV()
        {
            InitializeComponent();                       
        }

        /// <summary>
        /// Keeps the source form so Load can read its flags and folder path when the form is shown.
        /// </summary>
        public Form_ChooseToCSV(Form_pqa2Folder form)
        {
            InitializeComponent();           
            frm_pqa2Folder = form;
        }
        private void Form_ChooseToCSV_Load(object sender, EventArgs e)
        {
     
            // Each data group follows the same pattern: if the source form reports the data, the
            // group's boxes are enabled and ticked, otherwise they are disabled. The else branches
            // never change Checked, so a disabled box keeps whatever Checked state it already had.
            if (frm_pqa2Folder.bFreq10)
            {
                checkBoxFreq10.Enabled = true;
                checkBoxFreq10.Checked = true;
            }
            else
            {
                checkBoxFreq10.Enabled = false;
            }

            if (frm_pqa2Folder.bFreq)
            {
                checkBoxFreq.Enabled = true;
                checkBoxFreq.Checked = true;
            }
            else
            {
                checkBoxFreq.Enabled = false;
            }

            //Common
            if (frm_pqa2Folder.bCommon)
            {
                checkBoxUrms.Enabled = true;
                checkBoxUpk.Enabled = true;
                checkBoxUdc.Enabled = true;
                checkBoxUcf.Enabled = true;
                checkBoxUfund.Enabled = true;
                checkBoxUangle.Enabled = true;
                checkBoxUrms.Checked = true;
                checkBoxUpk.Checked = true;
                checkBoxUdc.Checked = true;
                checkBoxUcf.Checked = true; 
                checkBoxUfund.Checked = true;
                checkBoxUangle.Checked = true;

                checkBoxIrms.Enabled = true;
                checkBoxIpk.Enabled = true;
                checkBoxIdc.Enabled = true;
                checkBoxIcf.Enabled = true;
                checkBoxIfund.Enabled = true;
                checkBoxIangle.Enabled = true;
                checkBoxIrms.Checked = true;
                checkBoxIpk.Checked = true;
                checkBoxIdc.Checked = true;
                checkBoxIcf.Checked = true;
                checkBoxIfund.Checked = true;
                checkBoxIangle.Checked = true;
            }
            else
            {
                checkBoxUrms.Enabled = false;
                checkBoxUpk.Enabled = false;
                checkBoxUdc.Enabled = false;
                checkBoxUcf.Enabled = false;
                checkBoxUfund.Enabled = false;
                checkBoxUangle.Enabled = false;
                checkBoxIrms.Enabled = false;
                checkBoxIpk.Enabled = false;
                checkBoxIdc.Enabled = false;
                checkBoxIcf.Enabled = false;
                checkBoxIfund.Enabled = false;
                checkBoxIangle.Enabled = false;
            }

            //Energy
            if (frm_pqa2Folder.bEnergy)
            {
                // The three energy boxes likewise share the single bEnergy flag.
                checkBoxEnergyP.Enabled = true;
                checkBoxEnergyS.Enabled = true;
                checkBoxEnergyQ.Enabled = true;
                checkBoxEnergyP.Checked = true;
                checkBoxEnergyS.Checked = true;
                checkBoxEnergyQ.Checked = true;
            }
            else
            {
                checkBoxEnergyP.Enabled = false;
                checkBoxEnergyS.Enabled = false;
                checkBoxEnergyQ.Enabled = false;
            }

            //Power
            checkBoxP.Enabled = false;
            checkBoxS.Enabled = false;
            checkBoxQ.Enabled = false;
            checkBoxQT.Enabled = false;
            checkBoxPF.Enabled = false;
            checkBoxCos.Enabled = false;
            checkBoxTan.Enabled = false;
            // All seven power boxes were disabled just above, so with neither flag they stay off.
            // The two flags are checked independently, and when both are true the second block
            // simply repeats the first. QT is enabled only under bPowerT, so with just bPower1 it
            // stays disabled.
            if (frm_pqa2Folder.bPower1)
            {
                checkBoxP.Enabled = true;
                checkBoxS.Enabled = true;
                checkBoxQ.Enabled = true;
                checkBoxPF.Enabled = true;
                checkBoxCos.Enabled = true;
                checkBoxTan.Enabled = true;
                checkBoxP.Checked = true;
                checkBoxS.Checked = true;
                checkBoxQ.Checked = true;
                checkBoxPF.Checked = true;
                checkBoxCos.Checked = true;
                checkBoxTan.Checked = true;
            }
            if (frm_pqa2Folder.bPowerT)
            {
                checkBoxP.Enabled = true;
                checkBoxS.Enabled = true;
                checkBoxQ.Enabled = true;
                checkBoxQT.Enabled = true;
                checkBoxPF.Enabled = true;
                checkBoxCos.Enabled = true;
                checkBoxTan.Enabled = true;
                checkBoxP.Checked = true;
                checkBoxS.Checked = true;
                checkBoxQ.Checked = true;
                checkBoxQT.Checked = true;
                checkBoxPF.Checked = true;
                checkBoxCos.Checked = true;
                checkBoxTan.Checked = true;
            }
 
            //Pst
            if (frm_pqa2Folder.bPst)
            {
                // Pst and Plt have separate flags, so either can be available without the other.
                checkBoxPst.Enabled = true;
                checkBoxPst.Checked = true;
            }
            else
            {
                checkBoxPst.Enabled = false;
            }

            //Plt
            if (frm_pqa2Folder.bPlt)
            {
                checkBoxPlt.Enabled = true;
                checkBoxPlt.Checked = true;
            }
            else
            {
                checkBoxPlt.Enabled = false;
            }

            // Which unbalance boxes apply depends on joinMode. Modes 1 and 9 enable and tick all
            // ten boxes. Modes 2, 4, 8 and 10 enable only six and leave Uzero, Uz, Izero and Iz
            // untouched. For example, with joinMode 4 the six Upos/Uneg/Un/Ipos/Ineg/In boxes are
            // ticked. For any other joinMode neither branch runs, so the boxes keep their current
            // state.
            if (frm_pqa2Folder.bUnbalanceTabItem)
            {
                if (frm_pqa2Folder.joinMode == 1 || frm_pqa2Folder.joinMode == 9)
                {
                    checkBoxUpos.Enabled = true;
                    checkBoxUneg.Enabled = true;
                    checkBoxUn.Enabled = true;
                    checkBoxUzero.Enabled = true;
                    checkBoxUz.Enabled = true;
                    checkBoxIpos.Enabled = true;
                    checkBoxIneg.Enabled = true;
                    checkBoxIn.Enabled = true;
                    checkBoxIzero.Enabled = true;
                    checkBoxIz.Enabled = true;
                    checkBoxUpos.Checked = true;
                    checkBoxUneg.Checked = true;
                    checkBoxUn.Checked = true;
                    checkBoxUzero.Checked = true;
                    checkBoxUz.Checked = true;
                    checkBoxIpos.Checked = true;
                    checkBoxIneg.Checked = true;
                    checkBoxIn.Checked = true;
                    checkBoxIzero.Checked = true;
                    checkBoxIz.Checked = true;
                }
                else if (frm_pqa2Folder.joinMode == 2 || frm_pqa2Folder.joinMode == 4 || frm_pqa2Folder.joinMode == 8 || frm_pqa2Folder.joinMode == 10)
                {
                    checkBoxUpos.Enabled = true;
                    checkBoxUneg.Enabled = true;
                    checkBoxUn.Enabled = true;
                    checkBoxIpos.Enabled = true;
                    checkBoxIneg.Enabled = true;
                    checkBoxIn.Enabled = true;
                    checkBoxUpos.Checked = true;
                    checkBoxUneg.Checked = true;
                    checkBoxUn.Checked = true;
                    checkBoxIpos.Checked = true;
                    checkBoxIneg.Checked = true;
                    checkBoxIn.Checked = true;
                }
            }
            else
            {
                //Unbalance
                checkBoxUpos.Enabled = false;
                checkBoxUneg.Enabled = false;
                checkBoxUn.Enabled = false;
                checkBoxUzero.Enabled = false;
                checkBoxUz.Enabled = false;
                checkBoxIpos.Enabled = false;
                checkBoxIneg.Enabled = false;
                checkBoxIn.Enabled = false;
                checkBoxIzero.Enabled = false;
                checkBoxIz.Enabled = false; 
            }
            


            //Harmonic
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U Harmonic(1-50).pqa2"))
            {
                // From here on, availability depends on whether a file exists in strFolderPath
                // rather than on a flag. THD and the 1-50 orders come from the same file, so the
                // two boxes are always enabled or disabled together.
                checkBoxVTHD.Enabled = true;
                checkBoxVHarm50.Enabled = true;
                checkBoxVTHD.Checked = true;
                checkBoxVHarm50.Checked = true;
            }
            else
            {
                checkBoxVTHD.Enabled = false;
                checkBoxVHarm50.Enabled = false;          
            }
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I Harmonic(1-50).pqa2"))
            {
                checkBoxITHD.Enabled = true;
                checkBoxIHarm50.Enabled = true;
                checkBoxITHD.Checked = true;
                checkBoxIHarm50.Checked = true;
            }
            else
            {
                checkBoxITHD.Enabled = false;
                checkBoxIHarm50.Enabled = false;          
            }
            // The 51-100 and interharmonic files each unlock a single box, independently of the
            // 1-50 file. For example, if only the U 51-100 file exists, VHarm100 is enabled and
            // ticked while VTHD and VHarm50 are disabled.
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U Harmonic(51-100).pqa2"))
            {
                checkBoxVHarm100.Enabled = true;
                checkBoxVHarm100.Checked = true;
            }
            else
            {
                checkBoxVHarm100.Enabled = false;
            }
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I Harmonic(51-100).pqa2"))
            {
                checkBoxIHarm100.Enabled = true;
                checkBoxIHarm100.Checked = true;
            }
            else
            {
                checkBoxIHarm100.Enabled = false;
            }
            // The interharmonic ranges are checked the same way, one file per quantity and range,
            // each file controlling exactly one box.
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U inHarmonic(0-49).pqa2"))
            {
                checkBoxVInHarm49.Enabled = true;
                checkBoxVInHarm49.Checked = true;
            }
            else
            {
                checkBoxVInHarm49.Enabled = false;
            }
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I inHarmonic(0-49).pqa2"))
            {
                checkBoxIInHarm49.Enabled = true;
                checkBoxIInHarm49.Checked = true;
            }
            else
            {
                checkBoxIInHarm49.Enabled = false;
            }
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\U inHarmonic(50-99).pqa2"))
            {
                checkBoxVInHarm99.Enabled = true;
                checkBoxVInHarm99.Checked = true;
            }
            else
            {
                checkBoxVInHarm99.Enabled = false;
            }
            if (File.Exists(frm_pqa2Folder.strFolderPath + "\\I inHarmonic(50-99).pqa2"))
            {
                checkBoxIInHarm99.Enabled = true;
                checkBoxIInHarm99.Checked = true;
            }
            else
            {
                checkBoxIInHarm99.Enabled = false;
            }

        }

        /// <summary>
        /// Seeds the folder browser with the last-opened folder stored under
        /// DirectoryPath/OpenFolderPath in MyConfig.INI, in Form_main.strDir. If that file is
        /// missing, strFilePath stays empty and the dialog gets no starting path.
        /// </summary>
        private void buttonConvert_Click(object sender, EventArgs e)
        {

            IniFiles pIni = new IniFiles(Form_main.strDir + "\\MyConfig.INI");
            String strFilePath = "";
            if (pIni.ExistINIFile())
            {
                strFilePath = pIni.ReadString("DirectoryPath", "OpenFolderPath", "");
            }
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.Description = "Please select a folder";
            dlg.SelectedPath = strFilePath;
            // Only OK continues. Cancelling the browser leaves this form open and starts no
            // export.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ConvertToFolder(dlg.SelectedPath);
            }
        }

        /// <summary>Writes the CSV files of the ticked quantities into the folder chosen in the browser.</summary>
        public void ConvertToFolder(string strSelectedPath)
        {
            // Directory.Exists also returns false for null or empty paths, so those end here with
            // the message, before strSavePath changes or any thread starts.
            if (!Directory.Exists(strSelectedPath))
            {
                MessageBox.Show("Please confirm whether the target folder exists.");
                return;
            }
            else
            {
                strSavePath = strSelectedPath;

            }

            // The export runs on its own thread so the UI thread stays responsive. This method
            // returns as soon as the thread starts and does not wait for the export to finish.
            Thread myThread = new Thread(new ThreadStart(ThreadFun));
            // A background thread does not keep the process alive, so exiting the application
            // stops an export still in progress.
            myThread.IsBackground = true;

            myThread.Start();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without exporting. A thread that ConvertToFolder has already started is not
            // stopped here.
            Close();
        }

        /// <summary>
        /// Centers the progress dialog on its parent, binds myHandle to the dialog's
        /// SetProgressValue, then blocks in ShowDialog until the dialog closes.
        /// </summary>
        private void ShowProgressBar()
        {
            progressForm.StartPosition = FormStartPosition.CenterParent;       
            // This assignment must come before ShowDialog. ShowDialog does not return while the
            // dialog is open, so assigning afterwards would leave myHandle unbound for the whole
            // time progress is shown.
            myHandle = new funHandle(progressForm.SetProgressValue);
            progressForm.ShowDialog();
        }

    }
}
