/*
 * Declares the fields and constructors of a Windows Forms window built around a folder path it is
 * given. The nested pqa2Data class is the container for loaded data. The form's own fields hold
 * per-channel flags, lists of averaged values, chart zoom state, tab flags and the designer
 * controls. Each constructor runs InitializeComponent and then binds UpdateState to the updateBRun
 * delegate. Only the constructor that takes a path stores that path, and it does so before
 * InitializeComponent runs. The updateMain event keeps its subscribers in the private at field and
 * adds or removes them without a lock, using a compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
using DevComponents.DotNetBar;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using PQCommunication;
using ZedGraph;
using System.Management;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using PQCommunication.DataBase;
using System.Data.OleDb;
using System.ComponentModel;
using System.Xml.Linq;

namespace PQA
{
    public partial class Form_pqa2Folder : Form
    {
        /// <summary>
        /// Plain data holder with no constructor and no initializers. Every array, list and string
        /// field starts as null, and the two DateTime fields start as DateTime.MinValue, until some
        /// code assigns them. Nothing in the class keeps the lengths of related collections in
        /// step, so each one must be bounds-checked on its own.
        /// </summary>
        public class pqa2Data
        {
            //--------通道数据
            //（1）每通道电压基波--time-di
            //（2）每通道电压均方根--24h
            //（3）每通道电流基波--time-di
            //（4）每通道电流均方根--24h
            public DataView.Record[] Record_1s;
            public DataView.Record[] Record_Period;//1分钟
            //--------公共数据
            //（5）频率--time-di
            public int count_di;

            /// <summary>
            /// dtFreqTime and freqData are independent arrays. Nothing here forces them to the same
            /// length, so a loop over both must stop at the shorter one.
            /// </summary>
            public System.DateTime[] dtFreqTime;
            /// <summary>
            /// Being ushort, each entry can only be a whole number from 0 to 65535. Any fractional
            /// value must be carried by a scale that the code writing and reading it agrees on.
            /// </summary>
            public ushort[] freqData;

            //--------单个通道的全波形
            public DataView.Record Record_All;
            //--------事件
            public List<DataView.Record> ListRecord_RealWaveform;

            //引入event表
            public List<DataBase.DB_Event> ListDB_Event;
            //暂态表
            public List<DataBase.DB_Trans> ListDB_Trans;

            //事件录波表
            public List<DataBase.DB_EventWave> ListDB_EventWave;

            //暂态波形
            public List<DataBase.DB_TransWave> ListDB_TransWave;

            //信令电压
            public struct SignalVoltage
            {
                /// <summary>
                /// SignalVoltage is a struct, so reading an element of listSignal, listVInHarm or
                /// listIInHarm returns a copy. Writing list[i].chl = x does not compile; the
                /// element must be read, edited and stored back. VoltageSign is an array reference,
                /// though, so every copy of one element shares the same float samples.
                /// </summary>
                public float[] VoltageSign;
                public float voltage_Range;
                /// <summary>
                /// No range is enforced on this value inside the struct; any int can be stored.
                /// </summary>
                public int chl;
            }
            /// <summary>
            /// listSignal and dtListSign are separate lists, and nothing here adds to both
            /// together. Code pairing entry i of one with entry i of the other relies on whoever
            /// fills them keeping the counts equal.
            /// </summary>
            public List<SignalVoltage> listSignal;
            public List<System.DateTime> dtListSign;

            /// <summary>
            /// Same pairing situation as listSignal: listVInHarm and dtListVInHarm are filled
            /// independently and both start as null.
            /// </summary>
            public List<SignalVoltage> listVInHarm;
            public List<System.DateTime> dtListVInHarm;
            /// <summary>
            /// listIInHarm and dtListIInHarm follow the same rule; both are null until assigned, so
            /// Count cannot be read before they are created.
            /// </summary>
            public List<SignalVoltage> listIInHarm;
            public List<System.DateTime> dtListIInHarm;

            /// <summary>
            /// All six strings start as null. Concatenating one gives "" for the null part, but
            /// calling a method on it such as Length or Substring throws until it is assigned.
            /// </summary>
            public string strInst, strSetup, strStartTime, strEndTime, strVoltEndTime, strFreq10EndTime;
            /// <summary>
            /// Until set, both hold DateTime.MinValue. A span computed as dtEndTime - dtStartTime
            /// is therefore zero rather than an error when neither was filled.
            /// </summary>
            public System.DateTime dtStartTime, dtEndTime;
        }
        /// <summary>
        /// What ThreadFun reads from the folder's text records.
        /// </summary>
        public pqa2Data pqa2data = new pqa2Data();
        /// <summary>
        /// The three index fields start at 0, the first valid position of any list they are used
        /// with. The lists themselves may still be empty, so index 0 is not guaranteed to exist.
        /// </summary>
        private int nIndexEvent;
        private int nIndexWave;
        public bool bSA2100;
        private int nIndexEventWave;

        /// <summary>
        /// fFnom and fUnom start at 0f. Float division by them before assignment does not throw:
        /// 230f / 0f gives Infinity and 0f / 0f gives NaN, which then spread silently through later
        /// arithmetic.
        /// </summary>
        public float fFnom;
        public float fUnom;
        public bool bShow12;

        /// <summary>
        /// Set in both constructors to a delegate bound to this form's UpdateState, so it is never
        /// null once construction finishes unless outside code replaces it.
        /// </summary>
        public UpdareBRun updateBRun;
        /// <summary>
        /// These three private lists are created empty, so their Count is 0 and never null at the
        /// start.
        /// </summary>
        private List<EventTrend> listEventTrend = new List<EventTrend>();
        private List<WaveTransient> listWaveTransient = new List<WaveTransient>();
        private List<EventWave> listEventWave = new List<EventWave>();
        /// <summary>
        /// The public DataStruct lists are created empty at construction, so adding to or counting
        /// them needs no null check. Because the fields are public, another class could still
        /// replace a reference with null.
        /// </summary>
        public List<DataStruct> listDS_General = new List<DataStruct>();
        public List<DataStruct> listDS_Power = new List<DataStruct>();
        public List<DataStruct> listDS_Energy = new List<DataStruct>();
        public List<DataStruct> listDS_Unbanlance = new List<DataStruct>();
        public List<DataStruct> listDS_Flicker = new List<DataStruct>();
        public List<DataStruct> listDS_Freq = new List<DataStruct>();
        public List<DataStruct> listDS_Signal = new List<DataStruct>();
        /// <summary>
        /// Each of these bool arrays has exactly four entries, all false at first. Valid indexes
        /// are 0 to 3; index 4 throws IndexOutOfRangeException.
        /// </summary>
        public bool[] bChlExit = new bool[4];
        public bool[] bChlExitOfPower = new bool[4];
        public bool[] bUnbalance = new bool[4];

        /// <summary>
        /// Created empty. Nothing in the class ties its count to the per-channel value lists below.
        /// </summary>
        public List<System.DateTime> dtAvgCommonList = new List<DateTime>();

        /// <summary>
        /// new List&lt;float&gt;[4] creates only the array. All four slots are null until a list is
        /// stored in each, so dataAvgCommonListU[0].Add(v) throws NullReferenceException until
        /// then. The same holds for the other three arrays of lists below.
        /// </summary>
        public List<float> [] dataAvgCommonListU = new List<float>[4];
        public List<float>[] dataAvgCommonListI = new List<float>[4];

        /// <summary>
        /// Same as the two arrays above: four null slots that must each get a List&lt;float&gt;
        /// before use.
        /// </summary>
        public List<float>[] dataAvg1HarmListU = new List<float>[4];
        public List<float>[] dataAvg1HarmListI = new List<float>[4];
        /// <summary>
        /// These factor arrays start as four 0f values. A reading multiplied by a factor that was
        /// never assigned comes out as 0 instead of failing.
        /// </summary>
        private float [] chlFactorU = new float[4];
        private float [] chlFactorI = new float[4];
        private float [] chlFactorEnergy = new float[4];

        private funHandle myHandle;
        //自定义更新事件
        private UpdateMain at;
        /// <summary>
        /// Starts as an empty string rather than null. Only the path-taking constructor replaces
        /// it, so after the parameterless constructor it stays empty.
        /// </summary>
        public string strFolderPath = "";
        /// <summary>
        /// Custom accessors store subscribers in at. Every change goes through
        /// Interlocked.CompareExchange, so concurrent subscribe and unsubscribe calls cannot lose
        /// each other's update.
        /// </summary>
        public event UpdateMain updateMain
        {
            add
            {
                // Snapshot of the current subscriber list. The exchange below compares against it
                // to detect a change made by another thread in between.
                UpdateMain up = at;
                UpdateMain up2;
                do
                {
                    up2 = up;
                    // Delegates are immutable, so Delegate.Combine returns a new list and leaves
                    // up2 unchanged for the comparison. Combining with a null up2, meaning no
                    // subscribers, just yields value.
                    UpdateMain up3 = (UpdateMain)Delegate.Combine(up2, value);
                    // at is set to up3 only if it still equals up2; either way the value at held
                    // is returned. Example: this thread reads X, another thread swaps X for Y, and
                    // the exchange returns Y. Since Y differs from X, the loop repeats and
                    // combines onto Y.
                    up = System.Threading.Interlocked.CompareExchange(ref at, up3, up2);
                } while (up != up2);
            }
            remove
            {
                // Same snapshot-and-retry pattern as add, so a removal racing with an add on
                // another thread keeps both effects.
                UpdateMain up = at;
                UpdateMain up2;
                do
                {
                    up2 = up;
                    // Delegate.Remove drops the last occurrence of value and returns the source
                    // unchanged if value is not subscribed. If value was the only subscriber the
                    // result is null, leaving at null.
                    UpdateMain up3 = (UpdateMain)Delegate.Remove(up2, value);
                    // If another thread changed at since the snapshot, the returned value differs
                    // from up2 and the removal is retried against the newer list.
                    up = System.Threading.Interlocked.CompareExchange(ref at, up3, up2);
                } while (up != up2);
            }
        }

        /// <summary>
        /// listFreqTime and listFreq are separate, initially empty lists. Their counts match only
        /// if every writer adds to both.
        /// </summary>
        public List<System.DateTime> listFreqTime = new List<DateTime>();
        public List<float> listFreq = new List<float>();

        /// <summary>
        /// Null until assigned; nothing in the constructors sets it.
        /// </summary>
        private DevComponents.DotNetBar.SuperTabItem selectItem;

        /// <summary>
        /// The chart control field is null until assigned; the constructors do not touch it
        /// directly.
        /// </summary>
        private LightningChartUltimate lightningChartUltimate1;

        private Arction.WinForms.Charting.PointInt pCenter;

        /// <summary>
        /// Both Y zoom flags start true, while the other state flags in the class default to false.
        /// </summary>
        public bool bYZoomIn = true;
        public bool bYZoomOut = true;

        /// <summary>
        /// These four initial-range fields start at 0.0 until assigned. xMin and xMax below start
        /// at -1, and zoomFactorY starts at 1 so that multiplying by it changes nothing until it is
        /// set.
        /// </summary>
        private double yMinInitial;
        private double yMaxInitial;
        private double xMinInitial;
        private double xMaxInitial;
        private double zoomFactorY = 1;
        private double xMin = -1;
        private double xMax = -1;

        public int joinMode = 0;

        /// <summary>
        /// Every flag from here through bSignaling starts false, and neither constructor sets any
        /// of them. The public ones can be set from outside the class; the private ones only from
        /// inside it.
        /// </summary>
        public bool bFreq10;
        public bool bFreq;
        public bool bCommon;
        public bool bPower1;
        public bool bPowerT;
        public bool bUnbalanceTabItem;
        public bool bEnergy;
        public bool bPst;
        public bool bPlt;
        private bool bEvent;
        private bool bTransient;
        private bool bEventWave;
        private bool bSignaling;

        //3色
        private System.Drawing.Color[] colEvent = new System.Drawing.Color[]{
            System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Green};

        /// <summary>
        /// Starts false and is not changed by the constructors.
        /// </summary>
        private bool bStopThread;

        //赋值
        public bool bEventFlag;

        /// <summary>
        /// Null until a Thread is created and stored; the constructors do not start one.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// From here down the fields are the form's controls. Neither constructor assigns them
        /// itself, so they are usable only from the InitializeComponent call onward.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel8;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel8;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Flicker;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel13;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX42;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX43;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX44;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Flicker;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_HarmV;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel6;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_VHarm;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX31;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX32;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX33;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX34;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_V;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_V;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX1;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX14;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_I;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_I;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX13;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Freq;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Freq;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Energy;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel10;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel10;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Energy;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel18;
        private DevComponents.DotNetBar.SuperTabItem superTabItem1;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_HarmI;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel7;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel7;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_IHarm;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel12;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX38;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX39;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX40;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX41;
        private DevComponents.DotNetBar.SuperTabControl superTabControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel4;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel4;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Power;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX24;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Power;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel5;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel5;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Unbalance;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Unbalance;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX10;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX15;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX18;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel9;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_VInHarm;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel11;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_IInHarm;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel9;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_VInHarm;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel5;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX19;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX20;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX25;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel14;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX45;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX46;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX47;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX48;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel11;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_IInHarm;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel6;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX26;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX27;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX28;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX29;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX30;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX35;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX36;
        private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.PanelEx panelEx4;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel9;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX37;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX49;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX50;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel11;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX51;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX52;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX53;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel15;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX54;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX55;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX56;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel17;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX64;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX65;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX66;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel16;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX57;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX58;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX63;
        private DevComponents.DotNetBar.PanelEx panelEx11;
        private DevComponents.DotNetBar.PanelEx panelEx6;
        private DevComponents.DotNetBar.PanelEx panelEx7;
        private DevComponents.DotNetBar.PanelEx panelEx10;
        private DevComponents.DotNetBar.PanelEx panelEx9;
        private DevComponents.DotNetBar.PanelEx panelEx8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX67;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX7;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX8;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX68;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX72;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX73;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX74;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX69;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX70;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX71;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX59;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX60;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX62;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX61;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel12;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Event;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel13;
        private DevComponents.DotNetBar.PanelEx panelEx13;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel13;
        private DevComponents.DotNetBar.ButtonX buttonX5;
        private DevComponents.DotNetBar.ButtonX buttonX6;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Trans;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel15;
        private DevComponents.DotNetBar.PanelEx panelEx15;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel15;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_Signal;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel21;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX78;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX79;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX80;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX81;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Signaling;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel20;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX75;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX76;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX77;
        private DevComponents.DotNetBar.SuperTabControl superTabControl2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel16;
        private DevComponents.DotNetBar.SuperTabItem superTabItem2;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel17;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_Trend;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel18;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_EventWave;
        private DevComponents.DotNetBar.PanelEx panelEx12;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel12;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel19;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.ButtonX buttonNext;
        private DevComponents.DotNetBar.ButtonX buttonPrevious;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl superGridControl1;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel14;
        private DevComponents.DotNetBar.PanelEx panelEx14;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel14;
        private DevComponents.DotNetBar.ButtonX buttonX3;
        private DevComponents.DotNetBar.ButtonX buttonX4;
        private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel19;
        private DevComponents.DotNetBar.PanelEx panelEx16;
        private DevComponents.DotNetBar.SuperTabItem superTabItem_HarmPower;
        private DevComponents.DotNetBar.PanelEx panelEx17;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel16;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx_HarmPower;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel23;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX85;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX86;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX87;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel22;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX82;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX83;
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxX84;

        /// <summary>
        /// Runs InitializeComponent and binds updateBRun, but leaves strFolderPath empty and skips
        /// the Language.CreateFormInfo step that the other constructor may run.
        /// </summary>
        public Form_pqa2Folder()
        {
            InitializeComponent();
            // UpdateState is bound to this instance, so invoking updateBRun later calls
            // UpdateState on this form.
            updateBRun = new UpdareBRun(UpdateState);
        }

        /// <summary>
        /// Stores folderPath, builds the components, runs Language.CreateFormInfo(this) only when
        /// Language.bExistEnXml is false, and finally binds updateBRun.
        /// </summary>
        public Form_pqa2Folder(string folderPath)
        {
            // Assigned before InitializeComponent, so the path is already set for anything that
            // runs during component setup. A null argument is stored as null, replacing the empty
            // default.
            strFolderPath = folderPath;
            InitializeComponent();
            // When Language.bExistEnXml is true, the form is left as InitializeComponent built it
            // and CreateFormInfo is not called.
            if (!Language.bExistEnXml)
            {
                Language.CreateFormInfo(this);
            }
            // Set after the language step, so updateBRun is still null while CreateFormInfo runs.
            updateBRun = new UpdareBRun(UpdateState);
        }
    }
}
