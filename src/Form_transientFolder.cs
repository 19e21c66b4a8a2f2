/*
 * Reads the Transient.pqa2 file in a given folder and shows what it holds in four tabs: an event
 * list grid, an event RMS trend chart, an event waveform chart and a single-channel transient
 * chart. The file is a chain of records, each giving the offset of the next one. Load follows that
 * chain once and fills three lists, the channel-presence flags, the scale factors and the nominal
 * frequency; every other method reads this shared state. A single chart control is created in Load
 * and moved onto the panel of whichever chart tab is selected. Each draw method clears the chart's
 * Y axes and series and rebuilds them for the record chosen by its own index field. Previous/Next
 * buttons keep those indexes in range by disabling themselves at either end, and the public zoom,
 * pan and refit methods act on that one chart.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.DotNetBar.SuperGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PQA
{
	public class Form_transientFolder : Form
	{
		/// <summary>
		/// Record type codes of the file. The loading loop compares each header's type word against
		/// these same literal values rather than against the members, so changing a member here
		/// does not change parsing.
		/// </summary>
		public enum Pqa2DBType : uint
		{
			A2_PT_SYSTEM = 2717909008u,
			A2_PT_CHANNEL_FACTOR = 2717909009u,
			A2_PT_EVENTS_SYS = 2717974659u,
			A2_PT_EVENTS_WAVE = 2717909034u,
			A2_PT_TRANSIENT = 2717909029u
		}

		/// <summary>
		/// One RMS trend sample: its timestamp, already shifted to display time by Load, and its
		/// value.
		/// </summary>
		public struct EventRms
		{
			public DateTime dt;

			public float value;
		}

		/// <summary>
		/// One event from an event record: phase index, event type, whether the event has ended,
		/// level, start and end times already formatted as text, and up to two RMS trend blocks. In
		/// each block, row 2 × channel holds voltage and row 2 × channel + 1 holds current; the
		/// column is the sample index.
		/// </summary>
		public struct EventTrend
		{
			public int phase;

			public data_struct.EVENT_TYPE type;

			public bool isEnd;

			public float level;

			public string startTime;

			public string endTime;

			/// <summary>
			/// Byte length of the first RMS block as stored in the file, at 12 bytes per sample
			/// (8-byte time plus 4-byte float).
			/// </summary>
			public int rms_len;

			/// <summary>
			/// Samples in each row of rms, which is the block's sample count divided by the number
			/// of rows.
			/// </summary>
			public int rms_nEveryCHl;

			public Form_transientFolder.EventRms[,] rms;

			/// <summary>
			/// Byte length of the second RMS block. When it is zero, rms2 stays null and the Part2
			/// button is kept disabled, so DrawEventTrend(2) is never reached for that event.
			/// </summary>
			public int rms_len2;

			public int rms2_nEveryCHl;

			public Form_transientFolder.EventRms[,] rms2;
		}

		/// <summary>
		/// Raw 16-bit voltage and current samples of one channel. They are scaled by chlFactorU and
		/// chlFactorI only when drawn.
		/// </summary>
		public struct chlWave
		{
			public short[] waveU;

			public short[] waveI;
		}

		/// <summary>
		/// Waveform snapshot: its start time plus one chlWave per channel slot 0 to 3. Slots whose
		/// channel is absent keep null arrays.
		/// </summary>
		public struct EventWave
		{
			public DateTime time;

			public Form_transientFolder.chlWave[] wave;
		}

		/// <summary>
		/// Single-channel transient capture of 600 raw samples. nChl is the 1-based channel taken
		/// from the top byte of a packed word, and nOffset is the low bits of that word masked with
		/// 65520.
		/// </summary>
		public struct WaveTransient
		{
			public DateTime time;

			public float freq;

			public int nChl;

			public int nOffset;

			public short[] wave;
		}

		/// <summary>
		/// Has the same shape as the progress setter, so Load can hand it to Invoke with one int
		/// argument.
		/// </summary>
		private delegate void funHandle(int nValue);

		/// <summary>
		/// Signature of the updateMain event, which Load raises after the tabs are set up.
		/// </summary>
		public delegate void UpdateMain();

		/// <summary>
		/// Folder that holds Transient.pqa2. Only the one-argument constructor sets it.
		/// </summary>
		private string strFolderPath = "";

		/// <summary>
		/// Which of the four channel slots (L1, L2, L3, N, as the wave titles name them) are wired.
		/// The Join line sets these flags, and every parser and draw loop reads them.
		/// </summary>
		private bool[] bChlExit = new bool[4];

		/// <summary>
		/// Per-channel factors that turn raw wave samples into volts, indexed by channel slot and
		/// read from the factor record.
		/// </summary>
		private float[] chlFactorU = new float[4];

		/// <summary>
		/// Per-channel factors that turn raw current samples into amps, read from the same record
		/// after the voltage factors.
		/// </summary>
		private float[] chlFactorI = new float[4];

		/// <summary>
		/// Third group of four factors, read from the factor record after the current factors.
		/// </summary>
		private float[] chlFactorEnergy = new float[4];

		/// <summary>
		/// Nominal frequency parsed from the Fnom line. Only values that round to 50 or 60 change
		/// the sample rates the draw methods use; any other value leaves the rate at 1.
		/// </summary>
		private float fFnom;

		/// <summary>
		/// The single chart shared by the Trend, Wave and Transient tabs. Changing its Parent moves
		/// it between panels, and MouseMove checks that Parent to decide how to read the cursor.
		/// </summary>
		private Arction.WinForms.Charting.LightningChartUltimate lightningChartUltimate1;

		/// <summary>
		/// Pixel point at the middle of the plotted range, recomputed after each draw. The zoom
		/// methods use it as the centre of zooming.
		/// </summary>
		private Arction.WinForms.Charting.PointInt pCenter;

		/// <summary>
		/// Events in file order. The list grid and the trend chart both index into it with
		/// nIndexEvent.
		/// </summary>
		private List<Form_transientFolder.EventTrend> listEventTrend = new List<Form_transientFolder.EventTrend>();

		/// <summary>
		/// Event waveforms in file order, indexed by nIndexEventWave.
		/// </summary>
		private List<Form_transientFolder.EventWave> listEventWave = new List<Form_transientFolder.EventWave>();

		/// <summary>
		/// Transient captures in file order, indexed by nIndexWave.
		/// </summary>
		private List<Form_transientFolder.WaveTransient> listWaveTransient = new List<Form_transientFolder.WaveTransient>();

		private Form_transientFolder.funHandle myHandle;

		/// <summary>
		/// Current position in listEventTrend. It starts at 0 and is moved only by the Previous and
		/// Next buttons, which disable themselves at the list ends.
		/// </summary>
		private int nIndexEvent;

		/// <summary>
		/// Current position in listEventWave, moved only by buttonX4 and buttonX3.
		/// </summary>
		private int nIndexEventWave;

		/// <summary>
		/// Current position in listWaveTransient, moved only by buttonX6 and buttonX5.
		/// </summary>
		private int nIndexWave;

		private IContainer components;

		private SuperTabItem Transient;

		private SuperTabControl superTabControl2;

		private SuperTabControlPanel superTabControlPanel1;

		private SuperTabItem superTabItem_transisent;

		private SuperTabControlPanel superTabControlPanel18;

		private SuperTabControlPanel superTabControlPanel14;

		private PanelEx panelEx14;

		private ExpandablePanel expandablePanel14;

		private ButtonX buttonX3;

		private ButtonX buttonX4;

		private SuperTabItem superTabItem_EventWave;

		private SuperTabControlPanel superTabControlPanel17;

		private PanelEx panelEx12;

		private ExpandablePanel expandablePanel12;

		private GroupPanel groupPanel19;

		private ButtonX buttonX1;

		private ButtonX buttonX2;

		private ButtonX buttonNext;

		private ButtonX buttonPrevious;

		private SuperTabItem superTabItem_Trend;

		private SuperTabControlPanel superTabControlPanel16;

		private SuperGridControl superGridControl1;

		private SuperTabItem superTabItem_list;

		private PanelEx panelEx13;

		private ExpandablePanel expandablePanel13;

		private ButtonX buttonX5;

		private ButtonX buttonX6;

		private TextBoxX textBoxX1;

		private LabelX labelX1;

		/// <summary>
		/// Raised once at the end of a successful Load, after the tabs and buttons have been set
		/// up.
		/// </summary>
		public event Form_transientFolder.UpdateMain updateMain;

		public Form_transientFolder()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Stores the folder before the controls are built, because Load reads it. When
		/// Language.bExistEnXml is false, the form is passed to Language.CreateFormInfo.
		/// </summary>
		public Form_transientFolder(string folderPath)
		{
			this.strFolderPath = folderPath;
			this.InitializeComponent();
			if (!Language.bExistEnXml)
			{
				Language.CreateFormInfo(this);
			}
		}

		/// <summary>
		/// Builds the chart, parses the whole file, reports 100 to the progress callback, and then
		/// decides which tabs and navigation buttons are live. Everything else in the form depends
		/// on the lists and channel flags filled here.
		/// </summary>
		private void Form_transientFolder_Load(object sender, EventArgs e)
		{
			// When Language.bExistEnXml is true, Language.RefreshLanguage is applied to the form
			// at load time; otherwise the constructor has already called CreateFormInfo.
			if (Language.bExistEnXml)
			{
				Language.RefreshLanguage(this);
			}
			// The chart is created in code rather than in InitializeComponent. Docking it to fill
			// lets it take up whichever panel it is later parented to.
			this.lightningChartUltimate1 = new Arction.WinForms.Charting.LightningChartUltimate();
			this.lightningChartUltimate1.Dock = DockStyle.Fill;
			this.lightningChartUltimate1.Title.Text = "";
			this.lightningChartUltimate1.Background = new Arction.WinForms.Charting.Fill
			{
				Color = Color.FromArgb(234, 234, 234),
				GradientColor = Color.FromArgb(243, 234, 163),
				GradientFill = Arction.WinForms.Charting.GradientFill.Linear
			};
			this.lightningChartUltimate1.ViewXY.GraphBackground = new Arction.WinForms.Charting.Fill
			{
				Color = Color.FromArgb(234, 234, 234),
				GradientFill = Arction.WinForms.Charting.GradientFill.Solid
			};
			this.lightningChartUltimate1.RenderOptions.FontsQuality = Arction.WinForms.Charting.FontsRenderingQuality.UseClearType;
			// Fixed margins with manual axis placement keep the plot area from shifting as labels
			// change between records.
			this.lightningChartUltimate1.ViewXY.Margins = new Padding(80, 35, 30, 45);
			this.lightningChartUltimate1.ViewXY.AxisLayout.AutoAdjustMargins = false;
			this.lightningChartUltimate1.ViewXY.AxisLayout.YAxisAutoPlacement = Arction.WinForms.Charting.YAxisAutoPlacement.Manual;
			this.lightningChartUltimate1.ViewXY.AxisLayout.XAxisAutoPlacement = Arction.WinForms.Charting.XAxisAutoPlacement.Manual;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Visible = true;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Position = Arction.WinForms.Charting.LegendBoxPositionXY.RightBottom;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Offset.SetValues(0, -5);
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].Fill = new Arction.WinForms.Charting.Fill
			{
				Color = Color.White,
				Style = Arction.WinForms.Charting.RectFillStyle.Window,
				GradientFill = Arction.WinForms.Charting.GradientFill.Solid
			};
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].SeriesTitleColor = Color.Black;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckBoxColor = Color.Black;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].CheckMarkColor = Color.DarkBlue;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.None;
			this.lightningChartUltimate1.ViewXY.LegendBoxes[0].HighlightSeriesOnTitle = false;
			// Mouse zooming and panning start disabled. MoveLine turns on left-button panning,
			// Arrow turns it off, and the public zoom methods do all the zooming.
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MiddleMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.RightMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.MouseWheelZooming = Arction.WinForms.Charting.MouseWheelZooming.Off;
			this.lightningChartUltimate1.ViewXY.YAxes[0].ZoomingEnabled = true;
			this.lightningChartUltimate1.ViewXY.XAxes[0].ZoomingEnabled = true;
			// Annotation 0 is the hover label for the first Y axis. DrawEventTrend and
			// EventWaveChoose add annotation 1 for the current axis, and MouseMove chooses between
			// the two.
			Arction.WinForms.Charting.Annotations.AnnotationXY annotationXY = new Arction.WinForms.Charting.Annotations.AnnotationXY(this.lightningChartUltimate1.ViewXY, this.lightningChartUltimate1.ViewXY.XAxes[0], this.lightningChartUltimate1.ViewXY.YAxes[0])
			{
				LocationCoordinateSystem = Arction.WinForms.Charting.CoordinateSystem.Absolute,
				Style = Arction.WinForms.Charting.AnnotationStyle.Rectangle,
				BorderLineStyle = 
				{
					Color = Color.DarkGray,
					Width = 1f
				},
				BorderVisible = false,
				MouseInteraction = false,
				Visible = true,
				LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0f, 40f),
				Fill = 
				{
					Color = Color.White,
					GradientColor = this.lightningChartUltimate1.ViewXY.GraphBackground.Color
				},
				ClipInsideGraph = false,
				RenderBehindAxes = true,
				KeepVisible = true
			};
			this.lightningChartUltimate1.ViewXY.Annotations.Add(annotationXY);
			this.lightningChartUltimate1.MouseMove += new MouseEventHandler(this.lightningChartUltimate1_MouseMove);
			// The progress callback is bound here and invoked once, with 100, after parsing ends.
			this.myHandle = new Form_transientFolder.funHandle(Form_main.progressForm.SetProgressValue);
			// Opening the file throws out of Load when Transient.pqa2 is missing, before any list
			// is filled.
			FileStream fileStream = new FileStream(this.strFolderPath + "\\Transient.pqa2", FileMode.Open, FileAccess.Read);
			try
			{
				// array is the 4-byte read buffer and array2 the 8-byte one. num is the
				// next-offset value that ends the chain, num2 is the offset of the current record
				// (the first is at byte 24), and num3 will hold the number of rows per RMS block.
				byte[] array = new byte[4];
				uint num = 4294967295u;
				uint num2 = 24u;
				long length = fileStream.Length;
				int num3 = 0;
				byte[] array2 = new byte[8];
				// Remembers each record offset already read, so that a chain whose next offset
				// points back to an earlier record ends instead of looping forever.
				HashSet<uint> visitedOffsets = new HashSet<uint>();
				// The walk stops at the end-of-chain marker, at an offset past the file's end, at
				// a repeated offset, or when a header read returns no bytes.
				while (num2 != num && (ulong)num2 < (ulong)length)
				{
					if (!visitedOffsets.Add(num2))
					{
						break;
					}
					// Reset to the 1970 epoch for each record, because event and wave timestamps
					// are stored as milliseconds added to that base.
					DateTime dateTime = new DateTime(1970, 1, 1);
					// Each record starts with three 4-byte words: next offset, type and payload
					// length. num2 is replaced by the next offset at once, so any continue below
					// moves straight on to the following record.
					fileStream.Seek((long)((ulong)num2), SeekOrigin.Begin);
					int num4 = fileStream.Read(array, 0, 4);
					if (num4 == 0)
					{
						break;
					}
					num2 = BitConverter.ToUInt32(array, 0);
					num4 = fileStream.Read(array, 0, 4);
					if (num4 == 0)
					{
						break;
					}
					uint num5 = BitConverter.ToUInt32(array, 0);
					num4 = fileStream.Read(array, 0, 4);
					if (num4 == 0)
					{
						break;
					}
					uint num6 = BitConverter.ToUInt32(array, 0);
					// System record: text lines carrying the nominal frequency and the wiring
					// code. It has to come before any event record, because num3 and bChlExit come
					// from it.
					if (num5 == 2717909008u)
					{
						// A payload longer than the bytes left in the file skips this record
						// rather than reading past the end.
						if ((long)num6 > length - fileStream.Position)
						{
							continue;
						}
						byte[] array3 = new byte[(int)num6];
						fileStream.Read(array3, 0, (int)num6);
						// The payload is decoded with the system default code page and split on
						// line feeds.
						string[] array4 = Encoding.Default.GetString(array3).Split(new char[]
						{
							'\n'
						});
						for (int i = 0; i < array4.Length; i++)
						{
							if (array4[i].Contains("Fnom"))
							{
								// Drops the first six characters and trims H and z from both ends.
								// For example, a line such as "Fnom: 50Hz" gives 50.
								string s = array4[i].Substring(6, array4[i].Length - 6);
								this.fFnom = Convert.ToSingle(s.Trim(new char[]
								{
									'H',
									'z'
								}));
							}
							else if (array4[i].Contains("Join"))
							{
								// The wiring code is the number between character 6 and the first
								// underscore.
								string s2 = array4[i].Substring(6, array4[i].IndexOf('_') - 6);
								int num7 = Convert.ToInt32(s2);
								// Maps the wiring code to channel slots. Codes 1, 7 and 9 enable
								// all four slots; 2, 4, 8 and 10 enable L1 to L3; 3 enables L1 and
								// N; 5 enables L1, L2 and N; and 6 enables L1 alone.
								if (num7 == 1 || num7 == 7 || num7 == 9)
								{
									this.bChlExit[0] = true;
									this.bChlExit[1] = true;
									this.bChlExit[2] = true;
									this.bChlExit[3] = true;
								}
								else if (num7 == 2 || num7 == 4 || num7 == 8 || num7 == 10)
								{
									this.bChlExit[0] = true;
									this.bChlExit[1] = true;
									this.bChlExit[2] = true;
								}
								else if (num7 == 3)
								{
									this.bChlExit[0] = true;
									this.bChlExit[3] = true;
								}
								else if (num7 == 5)
								{
									this.bChlExit[0] = true;
									this.bChlExit[1] = true;
									this.bChlExit[3] = true;
								}
								else if (num7 == 6)
								{
									this.bChlExit[0] = true;
								}
								// num3 counts only slots 0 to 2, because trend blocks hold no
								// neutral rows, and it doubles that count for a voltage row and a
								// current row. Code 3, for example, gives 2 × 1 = 2, and code 2
								// gives 2 × 3 = 6.
								if (this.bChlExit[0])
								{
									num3++;
								}
								if (this.bChlExit[1])
								{
									num3++;
								}
								if (this.bChlExit[2])
								{
									num3++;
								}
								num3 = 2 * num3;
							}
						}
					}
					else if (num5 == 2717909009u)
					{
						// Factor record: twelve floats read in order, four voltage factors, then
						// four current factors, then four energy factors.
						for (int j = 0; j < 4; j++)
						{
							fileStream.Read(array, 0, 4);
							this.chlFactorU[j] = BitConverter.ToSingle(array, 0);
						}
						for (int j = 0; j < 4; j++)
						{
							fileStream.Read(array, 0, 4);
							this.chlFactorI[j] = BitConverter.ToSingle(array, 0);
						}
						for (int j = 0; j < 4; j++)
						{
							fileStream.Read(array, 0, 4);
							this.chlFactorEnergy[j] = BitConverter.ToSingle(array, 0);
						}
					}
					else if (num5 == 2717974659u)
					{
						// Each event is parsed inside its own try. A failure shows the exception
						// message and drops that event, and the chain walk continues with the next
						// record.
						try
						{
							// The fixed part of the record is phase, type, end flag and level (4
							// bytes each), followed by the start and end times as 64-bit
							// millisecond counts.
							Form_transientFolder.EventTrend item = default(Form_transientFolder.EventTrend);
							fileStream.Read(array, 0, 4);
							item.phase = BitConverter.ToInt32(array, 0);
							fileStream.Read(array, 0, 4);
							item.type = (data_struct.EVENT_TYPE)BitConverter.ToInt32(array, 0);
							fileStream.Read(array, 0, 4);
							int value = BitConverter.ToInt32(array, 0);
							item.isEnd = Convert.ToBoolean(value);
							fileStream.Read(array, 0, 4);
							item.level = BitConverter.ToSingle(array, 0);
							fileStream.Read(array2, 0, 8);
							long value2 = BitConverter.ToInt64(array2, 0);
							dateTime = dateTime.AddMilliseconds((double)value2);
							// Without a timezone setting, the epoch-based time is read as UTC and
							// converted to local time; with one, the configured hours are added
							// instead.
							if (!Form_main.bSetTimezone)
							{
								dateTime = dateTime.ToLocalTime();
							}
							else
							{
								dateTime = dateTime.AddHours(Form_main.dTimeZone);
							}
							// Times are kept as text, and DrawList parses them back to compute the
							// duration.
							item.startTime = dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
							fileStream.Read(array2, 0, 8);
							value2 = BitConverter.ToInt64(array2, 0);
							dateTime = new DateTime(1970, 1, 1);
							dateTime = dateTime.AddMilliseconds((double)value2);
							if (!Form_main.bSetTimezone)
							{
								dateTime = dateTime.ToLocalTime();
							}
							else
							{
								dateTime = dateTime.AddHours(Form_main.dTimeZone);
							}
							item.endTime = dateTime.ToString("yyyy/MM/dd HH:mm:ss.fff");
							fileStream.Read(array, 0, 4);
							item.rms_len = BitConverter.ToInt32(array, 0);
							// A negative length, or one larger than the bytes left, throws into
							// the catch below so the event is dropped.
							if (item.rms_len < 0 || (long)item.rms_len > length - fileStream.Position)
							{
								throw new InvalidDataException("Invalid event record length.");
							}
							// Twelve bytes per sample, split evenly across the rows. For example,
							// rms_len 7200 gives 600 samples, and with num3 = 6 that is 100 per
							// row.
							int num8 = item.rms_len / 12;
							item.rms_nEveryCHl = num8 / num3;
							item.rms = new Form_transientFolder.EventRms[num3, item.rms_nEveryCHl];
							// For each present slot among L1 to L3, the file holds all of that
							// channel's voltage samples and then all of its current samples, each
							// an 8-byte time followed by a 4-byte float.
							for (int j = 0; j < 3; j++)
							{
								if (this.bChlExit[j])
								{
									for (int k = 0; k < item.rms_nEveryCHl; k++)
									{
										fileStream.Read(array2, 0, 8);
										value2 = BitConverter.ToInt64(array2, 0);
										dateTime = new DateTime(1970, 1, 1);
										dateTime = dateTime.AddMilliseconds((double)value2);
										if (!Form_main.bSetTimezone)
										{
											dateTime = dateTime.ToLocalTime();
										}
										else
										{
											dateTime = dateTime.AddHours(Form_main.dTimeZone);
										}
										item.rms[2 * j, k].dt = dateTime;
										fileStream.Read(array, 0, 4);
										item.rms[2 * j, k].value = BitConverter.ToSingle(array, 0);
									}
									for (int k = 0; k < item.rms_nEveryCHl; k++)
									{
										fileStream.Read(array2, 0, 8);
										value2 = BitConverter.ToInt64(array2, 0);
										dateTime = new DateTime(1970, 1, 1);
										dateTime = dateTime.AddMilliseconds((double)value2);
										if (!Form_main.bSetTimezone)
										{
											dateTime = dateTime.ToLocalTime();
										}
										else
										{
											dateTime = dateTime.AddHours(Form_main.dTimeZone);
										}
										item.rms[2 * j + 1, k].dt = dateTime;
										fileStream.Read(array, 0, 4);
										item.rms[2 * j + 1, k].value = BitConverter.ToSingle(array, 0);
									}
								}
							}
							// The second block has the same layout and checks as the first. A
							// length of zero means there is no second part.
							fileStream.Read(array, 0, 4);
							item.rms_len2 = BitConverter.ToInt32(array, 0);
							if (item.rms_len2 < 0 || (long)item.rms_len2 > length - fileStream.Position)
							{
								throw new InvalidDataException("Invalid event record length.");
							}
							if (item.rms_len2 != 0)
							{
								num8 = item.rms_len2 / 12;
								item.rms2_nEveryCHl = num8 / num3;
								item.rms2 = new Form_transientFolder.EventRms[num3, item.rms2_nEveryCHl];
								for (int j = 0; j < 3; j++)
								{
									if (this.bChlExit[j])
									{
										for (int k = 0; k < item.rms2_nEveryCHl; k++)
										{
											fileStream.Read(array2, 0, 8);
											value2 = BitConverter.ToInt64(array2, 0);
											dateTime = new DateTime(1970, 1, 1);
											dateTime = dateTime.AddMilliseconds((double)value2);
											if (!Form_main.bSetTimezone)
											{
												dateTime = dateTime.ToLocalTime();
											}
											else
											{
												dateTime = dateTime.AddHours(Form_main.dTimeZone);
											}
											item.rms2[2 * j, k].dt = dateTime;
											fileStream.Read(array, 0, 4);
											item.rms2[2 * j, k].value = BitConverter.ToSingle(array, 0);
										}
										for (int k = 0; k < item.rms2_nEveryCHl; k++)
										{
											fileStream.Read(array2, 0, 8);
											value2 = BitConverter.ToInt64(array2, 0);
											dateTime = new DateTime(1970, 1, 1);
											dateTime = dateTime.AddMilliseconds((double)value2);
											if (!Form_main.bSetTimezone)
											{
												dateTime = dateTime.ToLocalTime();
											}
											else
											{
												dateTime = dateTime.AddHours(Form_main.dTimeZone);
											}
											item.rms2[2 * j + 1, k].dt = dateTime;
											fileStream.Read(array, 0, 4);
											item.rms2[2 * j + 1, k].value = BitConverter.ToSingle(array, 0);
										}
									}
								}
							}
							// The event is stored only when every read and check above succeeded.
							this.listEventTrend.Add(item);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message);
						}
					}
					else if (num5 == 2717909034u)
					{
						// A wave payload must hold at least its 8-byte timestamp and must fit in
						// the rest of the file; otherwise the record is skipped.
						if (num6 < 8u || (long)num6 > length - fileStream.Position)
						{
							continue;
						}
						Form_transientFolder.EventWave item2 = default(Form_transientFolder.EventWave);
						fileStream.Read(array2, 0, 8);
						// Unlike event times, wave times are stored as a double number of
						// milliseconds since the epoch.
						double value3 = BitConverter.ToDouble(array2, 0);
						dateTime = dateTime.AddMilliseconds(value3);
						if (!Form_main.bSetTimezone)
						{
							dateTime = dateTime.ToLocalTime();
						}
						else
						{
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}
						item2.time = dateTime;
						// num9 counts all four slots, including N, because wave records do carry
						// the neutral channel.
						int num9 = 0;
						for (int l = 0; l < 4; l++)
						{
							if (this.bChlExit[l])
							{
								num9++;
							}
						}
						if (num9 == 0)
						{
							continue;
						}
						// Payload after the timestamp, divided across channels, then between
						// voltage and current, then into 2-byte samples. For example, with 4
						// channels and 2048 samples each, the length is 8 + 4 × 2 × 2 × 2048 =
						// 32776.
						int num10 = (int)(num6 - 8u) / num9 / 2 / 2;
						// There are four slots regardless of wiring. Absent channels keep null
						// arrays, which EventWaveChoose skips through bChlExit.
						item2.wave = new Form_transientFolder.chlWave[4];
						for (int l = 0; l < 4; l++)
						{
							if (this.bChlExit[l])
							{
								item2.wave[l].waveU = new short[num10];
								item2.wave[l].waveI = new short[num10];
								byte[] array5 = new byte[2];
								// For each present channel, all voltage samples come first and
								// then all current samples.
								for (int m = 0; m < num10; m++)
								{
									fileStream.Read(array5, 0, 2);
									item2.wave[l].waveU[m] = BitConverter.ToInt16(array5, 0);
								}
								for (int m = 0; m < num10; m++)
								{
									fileStream.Read(array5, 0, 2);
									item2.wave[l].waveI[m] = BitConverter.ToInt16(array5, 0);
								}
							}
						}
						this.listEventWave.Add(item2);
					}
					else if (num5 == 2717909029u)
					{
						// Transient record layout: a double timestamp in milliseconds, a float
						// frequency, a packed channel/offset word, and 600 16-bit samples.
						Form_transientFolder.WaveTransient item3 = default(Form_transientFolder.WaveTransient);
						fileStream.Read(array2, 0, 8);
						double value4 = BitConverter.ToDouble(array2, 0);
						dateTime = dateTime.AddMilliseconds(value4);
						if (!Form_main.bSetTimezone)
						{
							dateTime = dateTime.ToLocalTime();
						}
						else
						{
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}
						item3.time = dateTime;
						fileStream.Read(array, 0, 4);
						item3.freq = BitConverter.ToSingle(array, 0);
						fileStream.Read(array, 0, 4);
						// The top byte is the channel and the mask keeps bits 4 to 15 of the low
						// half. For example, the word 16777248 gives nChl 1 and nOffset 32.
						item3.nChl = (BitConverter.ToInt32(array, 0) >> 24);
						item3.nOffset = (BitConverter.ToInt32(array, 0) & 65520);
						// The channel is 1-based (1 to 4, as Form_pqa2Folder reads it); less one it
						// indexes chlFactorU when plotting, so other values drop the record.
						if (item3.nChl < 1 || item3.nChl > this.chlFactorU.Length)
						{
							continue;
						}
						// Exactly 600 samples are read, matching the fixed length that
						// TransientChoose scales and plots.
						item3.wave = new short[600];
						byte[] array6 = new byte[2];
						for (int n = 0; n < 600; n++)
						{
							fileStream.Read(array6, 0, 2);
							item3.wave[n] = BitConverter.ToInt16(array6, 0);
						}
						this.listWaveTransient.Add(item3);
					}
				}
			}
			finally
			{
				// The stream is released even when parsing throws.
				if (fileStream != null)
				{
					fileStream.Dispose();
				}
			}
			// Invoke runs the progress setter on this form's UI thread with 100, marking loading
			// as complete.
			base.Invoke(this.myHandle, new object[]
			{
				100
			});
			// With neither events nor transients there is nothing to show, so the whole tab
			// control is hidden and Load ends without raising updateMain.
			if (this.listEventTrend.Count == 0 && this.listWaveTransient.Count == 0)
			{
				this.superTabControl2.Visible = false;
				MessageBox.Show("No valid data!");
				return;
			}
			// The list grid is filled once here. Navigation starts at the first event, so Previous
			// is disabled and Next is enabled only when a second event exists.
			if (this.listEventTrend.Count > 0)
			{
				this.DrawList();
				this.buttonPrevious.Enabled = false;
				if (this.listEventTrend.Count > 1)
				{
					this.buttonNext.Enabled = true;
				}
				else
				{
					this.buttonNext.Enabled = false;
				}
				// The wave navigation also starts at index 0, and its Next button is live only
				// when there is more than one waveform.
				if (this.listEventWave.Count > 0)
				{
					this.buttonX4.Enabled = false;
					if (this.listEventWave.Count > 1)
					{
						this.buttonX3.Enabled = true;
					}
					else
					{
						this.buttonX3.Enabled = false;
					}
				}
				else
				{
					// The Wave tab is hidden when the file had no waveform records.
					this.superTabItem_EventWave.Visible = false;
				}
			}
			// The transient navigation starts at index 0 in the same way.
			if (this.listWaveTransient.Count > 0)
			{
				this.buttonX6.Enabled = false;
				if (this.listWaveTransient.Count > 1)
				{
					this.buttonX5.Enabled = true;
				}
				else
				{
					this.buttonX5.Enabled = false;
				}
				// With transients only, the event tabs are hidden and the transient chart is drawn
				// directly through Transient_TabItemChanged.
				if (this.listEventTrend.Count == 0)
				{
					this.superTabItem_list.Visible = false;
					this.superTabItem_Trend.Visible = false;
					this.superTabItem_EventWave.Visible = false;
					this.Transient_TabItemChanged();
				}
			}
			// Listeners are notified only after a load that found data.
			this.updateMain?.Invoke();
		}

		/// <summary>
		/// Hover readout: finds the series point nearest the cursor and labels it with its time and
		/// its value.
		/// </summary>
		private void lightningChartUltimate1_MouseMove(object sender, MouseEventArgs e)
		{
			// Nothing is done until a draw method has put points into the first series.
			if (this.lightningChartUltimate1.ViewXY.SampleDataSeries[0].PointCount == 0)
			{
				return;
			}
			// array holds each series' nearest y value. Its size of 8 covers the largest case,
			// four channels with a voltage and a current series each.
			double[] array = new double[8];
			double num = 0.0;
			double num2 = 0.0;
			int num3 = 0;
			double num4 = array[0];
			int num5 = 0;
			double[] majorTicks = this.lightningChartUltimate1.ViewXY.YAxes[0].GetMajorTicks();
			// On the Trend and Wave panels the plot has two Y axes. When the cursor is in the
			// lower half of the chart height, the cursor value and tick spacing are taken from the
			// second axis.
			double num6 = (double)this.lightningChartUltimate1.Height;
			this.lightningChartUltimate1.ViewXY.YAxes[0].CoordToValue((float)e.Y, out num2, true);
			int num7 = 0;
			if (this.lightningChartUltimate1.Parent == this.panelEx12 || this.lightningChartUltimate1.Parent == this.panelEx14)
			{
				if ((double)e.Y > num6 / 2.0)
				{
					this.lightningChartUltimate1.ViewXY.YAxes[1].CoordToValue((float)e.Y, out num2, true);
					majorTicks = this.lightningChartUltimate1.ViewXY.YAxes[1].GetMajorTicks();
					num7 = 1;
				}
			}
			for (int i = 0; i < this.lightningChartUltimate1.ViewXY.SampleDataSeries.Count; i++)
			{
				// Series are added in voltage/current pairs, so the even indexes are voltage on
				// axis 0 and the odd ones are current on axis 1. Only series on the axis under the
				// cursor are compared.
				if ((num7 != 1 || i % 2 != 0) && (num7 != 0 || i % 2 != 1))
				{
					// Returns the x axis value and y value of the sample nearest the cursor. The
					// series whose y is closest to the cursor's y wins, and ties go to the later
					// series.
					this.lightningChartUltimate1.ViewXY.SampleDataSeries[i].SolveNearestSampleByCoord(e.X, e.Y, out num, out array[i], out num3);
					if (Math.Abs(array[i] - num2) <= Math.Abs(num4 - num2))
					{
						num4 = array[i];
						num5 = i;
					}
				}
			}
			// The allowed distance is one fifth of a major tick step. With ticks at 0, 50 and 100,
			// the label shows only within 10 units of the cursor; with fewer than three ticks the
			// allowance is 0.
			double num8 = 0.0;
			if (majorTicks.Length > 2)
			{
				num8 = majorTicks[1] - majorTicks[0];
			}
			// When the nearest sample is too far, both hover labels are hidden.
			if (Math.Abs(num4 - num2) > num8 / 5.0)
			{
				this.lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
				if (this.lightningChartUltimate1.ViewXY.Annotations.Count > 1)
				{
					this.lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
				}
				return;
			}
			Arction.WinForms.Charting.Annotations.AnnotationXY annotationXY;
			// Only the label for the active axis is shown. Annotation 1 is touched only when it
			// exists, because the Transient tab never creates it.
			if (num7 == 0)
			{
				this.lightningChartUltimate1.ViewXY.Annotations[0].Visible = true;
				if (this.lightningChartUltimate1.ViewXY.Annotations.Count > 1)
				{
					this.lightningChartUltimate1.ViewXY.Annotations[1].Visible = false;
				}
				annotationXY = this.lightningChartUltimate1.ViewXY.Annotations[0];
			}
			else
			{
				this.lightningChartUltimate1.ViewXY.Annotations[0].Visible = false;
				this.lightningChartUltimate1.ViewXY.Annotations[1].Visible = true;
				annotationXY = this.lightningChartUltimate1.ViewXY.Annotations[1];
			}
			this.lightningChartUltimate1.BeginUpdate();
			// The label is tied to the winning series' Y axis, so its target value is plotted on
			// the right scale.
			annotationXY.AssignYAxisIndex = this.lightningChartUltimate1.ViewXY.SampleDataSeries[num5].AssignYAxisIndex;
			annotationXY.LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0f, 40f);
			annotationXY.TargetAxisValues.X = num;
			annotationXY.TargetAxisValues.Y = num4;
			// On the Trend and Wave panels the time includes milliseconds; on the Transient panel
			// it is shown to the second.
			if (this.lightningChartUltimate1.Parent == this.panelEx12 || this.lightningChartUltimate1.Parent == this.panelEx14)
			{
				annotationXY.Text = this.lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(num).ToString("yyyy/MM/dd HH:mm:ss:fff") + " " + num4.ToString("0.000");
			}
			else
			{
				annotationXY.Text = this.lightningChartUltimate1.ViewXY.XAxes[0].AxisValueToDateTime(num).ToString("yyyy/MM/dd HH:mm:ss") + " " + num4.ToString("0.000");
			}
			annotationXY.Visible = true;
			this.lightningChartUltimate1.EndUpdate();
		}

		/// <summary>
		/// Adds six columns and one row per event to the list grid. Load calls it once; a second
		/// call would add a second set of columns.
		/// </summary>
		private void DrawList()
		{
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "Type",
				HeaderText = "Type",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "Phase",
				HeaderText = "Phase",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "Start_time",
				HeaderText = "Start time",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "End_time",
				HeaderText = "End time",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "Duration_time",
				HeaderText = "Duration",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.Columns.Add(new DevComponents.DotNetBar.SuperGrid.GridColumn
			{
				Name = "value",
				HeaderText = "Value",
				ColumnSortMode = DevComponents.DotNetBar.SuperGrid.ColumnSortMode.None
			});
			this.superGridControl1.PrimaryGrid.ColumnAutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
			string str = "";
			string text = "";
			for (int i = 0; i < this.listEventTrend.Count; i++)
			{
				// Turns the event type code into a label and a unit. Codes 0 to 24 are THD and
				// harmonics 2 to 25 in percent, and codes 25 to 33 are the named events.
				int num = Convert.ToInt32(this.listEventTrend[i].type);
				switch (num)
				{
				case 0:
					str = "THD";
					text = "%";
					break;
				case 1:
					str = "Harm-2";
					text = "%";
					break;
				case 2:
					str = "Harm-3";
					text = "%";
					break;
				case 3:
					str = "Harm-4";
					text = "%";
					break;
				case 4:
					str = "Harm-5";
					text = "%";
					break;
				case 5:
					str = "Harm-6";
					text = "%";
					break;
				case 6:
					str = "Harm-7";
					text = "%";
					break;
				case 7:
					str = "Harm-8";
					text = "%";
					break;
				case 8:
					str = "Harm-9";
					text = "%";
					break;
				case 9:
					str = "Harm-10";
					text = "%";
					break;
				case 10:
					str = "Harm-11";
					text = "%";
					break;
				case 11:
					str = "Harm-12";
					text = "%";
					break;
				case 12:
					str = "Harm-13";
					text = "%";
					break;
				case 13:
					str = "Harm-14";
					text = "%";
					break;
				case 14:
					str = "Harm-15";
					text = "%";
					break;
				case 15:
					str = "Harm-16";
					text = "%";
					break;
				case 16:
					str = "Harm-17";
					text = "%";
					break;
				case 17:
					str = "Harm-18";
					text = "%";
					break;
				case 18:
					str = "Harm-19";
					text = "%";
					break;
				case 19:
					str = "Harm-20";
					text = "%";
					break;
				case 20:
					str = "Harm-21";
					text = "%";
					break;
				case 21:
					str = "Harm-22";
					text = "%";
					break;
				case 22:
					str = "Harm-23";
					text = "%";
					break;
				case 23:
					str = "Harm-24";
					text = "%";
					break;
				case 24:
					str = "Harm-25";
					text = "%";
					break;
				case 25:
					str = "RMS";
					text = "V";
					break;
				case 26:
					str = "Flicker";
					text = "";
					break;
				case 27:
					str = "Dips";
					text = "V";
					break;
				case 28:
					str = "Swells";
					text = "V";
					break;
				case 29:
					str = "Interrupt";
					text = "V";
					break;
				case 30:
					str = "RVC";
					text = "V";
					break;
				case 31:
					str = "Unbalance";
					text = "%";
					break;
				case 32:
					str = "Frequency";
					text = "Hz";
					break;
				case 33:
					str = "Inrush";
					text = "A";
					break;
				default:
					str = "";
					break;
				}
				DevComponents.DotNetBar.SuperGrid.GridRow gridRow = this.superGridControl1.PrimaryGrid.NewRow();
				gridRow[0].Value = str;
				// Phase codes 0 to 3 map to L1, L2, L3 and N; any other code leaves the cell
				// empty.
				int num2 = this.listEventTrend[i].phase;
				string value;
				switch (num2)
				{
				case 0:
					value = "L1";
					break;
				case 1:
					value = "L2";
					break;
				case 2:
					value = "L3";
					break;
				case 3:
					value = "N";
					break;
				default:
					value = "";
					break;
				}
				gridRow[1].Value = value;
				gridRow[2].Value = this.listEventTrend[i].startTime;
				// End time and duration are filled only for events flagged as ended; open events
				// leave those cells empty.
				if (this.listEventTrend[i].isEnd)
				{
					gridRow[3].Value = this.listEventTrend[i].endTime;
					// The stored strings are parsed back into DateTime values to subtract them.
					DateTimeFormatInfo dateTimeFormatInfo = new DateTimeFormatInfo();
					dateTimeFormatInfo.ShortDatePattern = "yyyy/MM/dd hh:mm:ss";
					DateTime dateTime = Convert.ToDateTime(this.listEventTrend[i].startTime, dateTimeFormatInfo);
					DateTime dateTime2 = Convert.ToDateTime(this.listEventTrend[i].endTime, dateTimeFormatInfo);
					TimeSpan timeSpan = dateTime2 - dateTime;
					// Duration shows only the largest non-zero unit and below, e.g. 0 days 1 h 2
					// min 3.45 s gives "1h 2m 3.450s", milliseconds in three digits.
					if (timeSpan.Days > 0)
					{
						gridRow[4].Value = string.Concat(new string[]
						{
							timeSpan.Days.ToString(),
							"d ",
							timeSpan.Hours.ToString(),
							"h ",
							timeSpan.Minutes.ToString(),
							"m ",
							timeSpan.Seconds.ToString(),
							".",
							timeSpan.Milliseconds.ToString("000"),
							"s"
						});
					}
					else if (timeSpan.Hours > 0)
					{
						gridRow[4].Value = string.Concat(new string[]
						{
							timeSpan.Hours.ToString(),
							"h ",
							timeSpan.Minutes.ToString(),
							"m ",
							timeSpan.Seconds.ToString(),
							".",
							timeSpan.Milliseconds.ToString("000"),
							"s"
						});
					}
					else if (timeSpan.Minutes > 0)
					{
						gridRow[4].Value = string.Concat(new string[]
						{
							timeSpan.Minutes.ToString(),
							"m ",
							timeSpan.Seconds.ToString(),
							".",
							timeSpan.Milliseconds.ToString("000"),
							"s"
						});
					}
					else
					{
						gridRow[4].Value = timeSpan.Seconds.ToString() + "." + timeSpan.Milliseconds.ToString("000") + "s";
					}
				}
				// The level is shown with three decimals and the unit, for example 230.5 with V
				// becomes "230.500 V".
				gridRow[5].Value = this.listEventTrend[i].level.ToString("F3") + " " + text;
				this.superGridControl1.PrimaryGrid.Rows.Add(gridRow);
			}
		}

		/// <summary>
		/// Moves the shared chart onto the Trend panel and redraws it there.
		/// </summary>
		private void Event_TabItemChanged()
		{
			this.lightningChartUltimate1.Parent = this.panelEx12;
			this.EventChoose();
		}

		/// <summary>
		/// Redraws the current event's first RMS block. Part1 starts disabled because it is already
		/// shown, and Part2 is enabled only when the event has a second block.
		/// </summary>
		private void EventChoose()
		{
			if (this.listEventTrend.Count == 0)
			{
				this.lightningChartUltimate1.Visible = false;
				return;
			}
			this.lightningChartUltimate1.Visible = true;
			if (this.listEventTrend[this.nIndexEvent].rms_len2 == 0)
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = false;
			}
			else
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = true;
			}
			this.DrawEventTrend(1);
		}

		/// <summary>
		/// n picks the block to draw: 1 for rms and 2 for rms2. The X axis is reused, while the Y
		/// axes and all series are rebuilt.
		/// </summary>
		private void DrawEventTrend(int n)
		{
			this.lightningChartUltimate1.BeginUpdate();
			this.lightningChartUltimate1.ViewXY.YAxes.Clear();
			this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
			this.lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
			Arction.WinForms.Charting.Axes.AxisX axisX = this.lightningChartUltimate1.ViewXY.XAxes[0];
			axisX.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
			axisX.AutoFormatLabels = false;
			axisX.AutoDivSpacing = false;
			// A fixed major division with manual labels gives date and time labels with
			// milliseconds.
			axisX.MajorDiv = 0.001;
			axisX.KeepDivCountOnRangeChange = false;
			axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
			axisX.Title.Visible = false;
			axisX.LabelsColor = Color.Black;
			axisX.MajorGrid.Color = Color.DarkGray;
			axisX.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			axisX.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.Scrolling;
			// Axis 0 is voltage on the left and axis 1 is current on the right, the order
			// MouseMove relies on.
			this.lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = Arction.WinForms.Charting.YAxesLayout.LeftRight;
			Arction.WinForms.Charting.Axes.AxisY axisY = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
			axisY.Title.Text = "U(V)";
			axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY.Title.Color = Color.Black;
			axisY.LabelsColor = Color.Black;
			axisY.MajorGrid.Color = Color.DarkGray;
			axisY.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			this.lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
			Arction.WinForms.Charting.Axes.AxisY axisY2 = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
			axisY2.Title.Text = "I(A)";
			axisY2.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY2.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY2.Title.Color = Color.Black;
			axisY2.LabelsColor = Color.Black;
			axisY2.MajorGrid.Color = Color.DarkGray;
			axisY2.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisY2.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			this.lightningChartUltimate1.ViewXY.YAxes.Add(axisY2);
			// The second hover label is created once, the first time a two-axis chart is drawn,
			// and is bound to the current axis.
			if (this.lightningChartUltimate1.ViewXY.Annotations.Count == 1)
			{
				Arction.WinForms.Charting.Annotations.AnnotationXY annotationXY = new Arction.WinForms.Charting.Annotations.AnnotationXY(this.lightningChartUltimate1.ViewXY, this.lightningChartUltimate1.ViewXY.XAxes[0], this.lightningChartUltimate1.ViewXY.YAxes[1])
				{
					LocationCoordinateSystem = Arction.WinForms.Charting.CoordinateSystem.Absolute,
					Style = Arction.WinForms.Charting.AnnotationStyle.Rectangle,
					BorderLineStyle = 
					{
						Color = Color.DarkGray,
						Width = 1f
					},
					BorderVisible = false,
					MouseInteraction = false,
					Visible = true,
					LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0f, 40f),
					Fill = 
					{
						Color = Color.White,
						GradientColor = this.lightningChartUltimate1.ViewXY.GraphBackground.Color
					},
					KeepVisible = true
				};
				this.lightningChartUltimate1.ViewXY.Annotations.Add(annotationXY);
			}
			// Trend sample rate per axis unit: 100 when the nominal frequency rounds to 50, 120
			// when it rounds to 60, and 1 otherwise.
			double num = 1.0;
			if (Math.Round((double)this.fFnom) == 50.0)
			{
				num = 100.0;
			}
			else if (Math.Round((double)this.fFnom) == 60.0)
			{
				num = 120.0;
			}
			double num2 = 0.0;
			Color[] array = new Color[]
			{
				Form_main.colorLine[0],
				Form_main.colorLine[1],
				Form_main.colorLine[2]
			};
			for (int i = 0; i < 3; i++)
			{
				if (this.bChlExit[i])
				{
					float[] samplesSingle = new float[1];
					float[] samplesSingle2 = new float[1];
					if (n == 1)
					{
						// All channels start at the time of row 0's first sample, so every series
						// shares one time origin.
						num2 = axisX.DateTimeToAxisValue(this.listEventTrend[this.nIndexEvent].rms[0, 0].dt);
						samplesSingle = new float[this.listEventTrend[this.nIndexEvent].rms_nEveryCHl];
						for (int j = 0; j < this.listEventTrend[this.nIndexEvent].rms_nEveryCHl; j++)
						{
							samplesSingle[j] = this.listEventTrend[this.nIndexEvent].rms[2 * i, j].value;
						}
					}
					else if (n == 2)
					{
						num2 = axisX.DateTimeToAxisValue(this.listEventTrend[this.nIndexEvent].rms2[0, 0].dt);
						samplesSingle = new float[this.listEventTrend[this.nIndexEvent].rms2_nEveryCHl];
						for (int j = 0; j < this.listEventTrend[this.nIndexEvent].rms2_nEveryCHl; j++)
						{
							samplesSingle[j] = this.listEventTrend[this.nIndexEvent].rms2[2 * i, j].value;
						}
					}
					if (n == 1)
					{
						samplesSingle2 = new float[this.listEventTrend[this.nIndexEvent].rms_nEveryCHl];
						for (int j = 0; j < this.listEventTrend[this.nIndexEvent].rms_nEveryCHl; j++)
						{
							samplesSingle2[j] = this.listEventTrend[this.nIndexEvent].rms[2 * i + 1, j].value;
						}
					}
					else if (n == 2)
					{
						samplesSingle2 = new float[this.listEventTrend[this.nIndexEvent].rms2_nEveryCHl];
						for (int j = 0; j < this.listEventTrend[this.nIndexEvent].rms2_nEveryCHl; j++)
						{
							samplesSingle2[j] = this.listEventTrend[this.nIndexEvent].rms2[2 * i + 1, j].value;
						}
					}
					// Each present channel adds its voltage series and then its current series,
					// keeping voltage on even indexes and current on odd ones.
					Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
					sampleDataSeries.PointsVisible = false;
					sampleDataSeries.LineStyle.Color = array[i];
					sampleDataSeries.LineStyle.Width = 2f;
					sampleDataSeries.Title.Visible = false;
					sampleDataSeries.Title.Text = "U_L" + (i + 1).ToString();
					sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
					sampleDataSeries.ShowInLegendBox = true;
					sampleDataSeries.MouseInteraction = false;
					sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Enhanced;
					sampleDataSeries.LimitYToStackSegment = true;
					sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
					sampleDataSeries.SamplesSingle = samplesSingle;
					sampleDataSeries.FirstSampleTimeStamp = num2;
					sampleDataSeries.SamplingFrequency = num;
					this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
					sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY2);
					sampleDataSeries.PointsVisible = false;
					sampleDataSeries.LineStyle.Color = array[i];
					sampleDataSeries.LineStyle.Width = 2f;
					sampleDataSeries.Title.Visible = false;
					sampleDataSeries.Title.Text = "I_L" + (i + 1).ToString();
					sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
					sampleDataSeries.ShowInLegendBox = true;
					sampleDataSeries.MouseInteraction = false;
					sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Enhanced;
					sampleDataSeries.LimitYToStackSegment = true;
					sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
					sampleDataSeries.SamplesSingle = samplesSingle2;
					sampleDataSeries.FirstSampleTimeStamp = num2;
					sampleDataSeries.SamplingFrequency = num;
					this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
				}
			}
			// The view is fitted to the new data, and pCenter is then set to the middle of the
			// fitted X and voltage ranges for the zoom methods.
			this.lightningChartUltimate1.ViewXY.ZoomToFit();
			this.lightningChartUltimate1.EndUpdate();
			this.pCenter.X = (int)this.lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2.0 + axisX.Minimum, true);
			this.pCenter.Y = (int)this.lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2.0 + axisY.Minimum, true);
		}

		/// <summary>
		/// Moves the shared chart onto the Wave panel and redraws the current waveform.
		/// </summary>
		private void EventWave_TabItemChanged()
		{
			this.lightningChartUltimate1.Parent = this.panelEx14;
			this.EventWaveChoose(this.nIndexEventWave);
		}

		/// <summary>
		/// Plots waveform n: voltage and current for each present channel, scaled by the channel
		/// factors, over a fixed 2048-sample window.
		/// </summary>
		private void EventWaveChoose(int n)
		{
			this.lightningChartUltimate1.BeginUpdate();
			this.lightningChartUltimate1.ViewXY.YAxes.Clear();
			this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
			this.lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
			// Buffers are always 2048 long. Shorter captures leave zeros at the end, and longer
			// ones are cut at 2048.
			float[][] array = new float[4][];
			float[][] array2 = new float[4][];
			for (int i = 0; i < 4; i++)
			{
				if (this.bChlExit[i])
				{
					array[i] = new float[2048];
					array2[i] = new float[2048];
					int length = Math.Min(2048, Math.Min(this.listEventWave[n].wave[i].waveU.Length, this.listEventWave[n].wave[i].waveI.Length));
					for (int j = 0; j < length; j++)
					{
						array[i][j] = (float)this.listEventWave[n].wave[i].waveU[j] * this.chlFactorU[i];
						array2[i][j] = (float)this.listEventWave[n].wave[i].waveI[j] * this.chlFactorI[i];
					}
				}
			}
			// Both nominal frequencies give the same rate: 50 × 409.6 = 20480, and 60 ÷ 1.2 ×
			// 409.6 = 20480. Any other frequency leaves the rate at 1.
			double num = 1.0;
			if (Math.Round((double)this.fFnom) == 50.0)
			{
				num = (double)this.fFnom * 409.6;
			}
			else if (Math.Round((double)this.fFnom) == 60.0)
			{
				num = (double)this.fFnom / 1.2 * 409.6;
			}
			Arction.WinForms.Charting.Axes.AxisX axisX = this.lightningChartUltimate1.ViewXY.XAxes[0];
			axisX.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
			axisX.AutoFormatLabels = false;
			axisX.AutoDivSpacing = false;
			axisX.MajorDiv = 0.001;
			axisX.KeepDivCountOnRangeChange = false;
			axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
			// The axis origin year is set to the capture's year before the capture time is
			// converted to an axis value.
			axisX.DateOriginYear = this.listEventWave[n].time.Year;
			axisX.Title.Visible = false;
			axisX.LabelsColor = Color.Black;
			axisX.MajorGrid.Color = Color.DarkGray;
			axisX.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			axisX.Minimum = axisX.DateTimeToAxisValue(this.listEventWave[n].time);
			// The window is 2048 samples long. At 20480 samples per second that is 2048000 ÷ 20480
			// = 100 ms.
			axisX.Maximum = axisX.DateTimeToAxisValue(this.listEventWave[n].time.AddMilliseconds(2048000.0 / num));
			axisX.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.Scrolling;
			this.lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = Arction.WinForms.Charting.YAxesLayout.LeftRight;
			Arction.WinForms.Charting.Axes.AxisY axisY = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
			axisY.Title.Text = "U(V)";
			axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY.Title.Color = Color.Black;
			axisY.LabelsColor = Color.Black;
			axisY.MajorGrid.Color = Color.DarkGray;
			axisY.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			this.lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
			Arction.WinForms.Charting.Axes.AxisY axisY2 = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
			axisY2.Title.Text = "I(A)";
			axisY2.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY2.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY2.Title.Color = Color.Black;
			axisY2.LabelsColor = Color.Black;
			axisY2.MajorGrid.Color = Color.DarkGray;
			axisY2.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisY2.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			this.lightningChartUltimate1.ViewXY.YAxes.Add(axisY2);
			if (this.lightningChartUltimate1.ViewXY.Annotations.Count == 1)
			{
				Arction.WinForms.Charting.Annotations.AnnotationXY annotationXY = new Arction.WinForms.Charting.Annotations.AnnotationXY(this.lightningChartUltimate1.ViewXY, this.lightningChartUltimate1.ViewXY.XAxes[0], this.lightningChartUltimate1.ViewXY.YAxes[1])
				{
					LocationCoordinateSystem = Arction.WinForms.Charting.CoordinateSystem.Absolute,
					Style = Arction.WinForms.Charting.AnnotationStyle.Rectangle,
					BorderLineStyle = 
					{
						Color = Color.DarkGray,
						Width = 1f
					},
					BorderVisible = false,
					MouseInteraction = false,
					Visible = true,
					LocationRelativeOffset = new Arction.WinForms.Charting.PointFloatXY(0f, 40f),
					Fill = 
					{
						Color = Color.White,
						GradientColor = this.lightningChartUltimate1.ViewXY.GraphBackground.Color
					},
					KeepVisible = true
				};
				this.lightningChartUltimate1.ViewXY.Annotations.Add(annotationXY);
			}
			// Four colours and names cover N as well as L1 to L3, since waveforms include the
			// neutral channel.
			Color[] array3 = new Color[]
			{
				Form_main.colorLine[0],
				Form_main.colorLine[1],
				Form_main.colorLine[2],
				Form_main.colorLine[3]
			};
			string[] array4 = new string[]
			{
				"L1",
				"L2",
				"L3",
				"N"
			};
			// As in the trend chart, series are added in voltage/current pairs so MouseMove's
			// even/odd split holds.
			for (int i = 0; i < 4; i++)
			{
				if (this.bChlExit[i])
				{
					Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
					sampleDataSeries.PointsVisible = false;
					sampleDataSeries.LineStyle.Color = array3[i];
					sampleDataSeries.LineStyle.Width = 2f;
					sampleDataSeries.Title.Visible = false;
					sampleDataSeries.Title.Text = "U_" + array4[i];
					sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
					sampleDataSeries.ShowInLegendBox = true;
					sampleDataSeries.MouseInteraction = false;
					sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Enhanced;
					sampleDataSeries.LimitYToStackSegment = true;
					sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
					sampleDataSeries.SamplesSingle = array[i];
					sampleDataSeries.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(this.listEventWave[n].time);
					sampleDataSeries.SamplingFrequency = num;
					this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
					sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY2);
					sampleDataSeries.PointsVisible = false;
					sampleDataSeries.LineStyle.Color = array3[i];
					sampleDataSeries.LineStyle.Width = 2f;
					sampleDataSeries.Title.Visible = false;
					sampleDataSeries.Title.Text = "I_" + array4[i];
					sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
					sampleDataSeries.ShowInLegendBox = true;
					sampleDataSeries.MouseInteraction = false;
					sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Enhanced;
					sampleDataSeries.LimitYToStackSegment = true;
					sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
					sampleDataSeries.SamplesSingle = array2[i];
					sampleDataSeries.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(this.listEventWave[n].time);
					sampleDataSeries.SamplingFrequency = num;
					this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
				}
			}
			this.lightningChartUltimate1.ViewXY.ZoomToFit();
			this.lightningChartUltimate1.EndUpdate();
			this.pCenter.X = (int)this.lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2.0 + axisX.Minimum, true);
			this.pCenter.Y = (int)this.lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2.0 + axisY.Minimum, true);
		}

		/// <summary>
		/// Steps back one event. Next is enabled again, Previous turns off at index 0, and the Part
		/// buttons reset to Part1 because DrawEventTrend(1) follows.
		/// </summary>
		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			this.nIndexEvent--;
			this.buttonNext.Enabled = true;
			if (this.nIndexEvent == 0)
			{
				this.buttonPrevious.Enabled = false;
			}
			if (this.listEventTrend[this.nIndexEvent].rms_len2 == 0)
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = false;
			}
			else
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = true;
			}
			this.DrawEventTrend(1);
		}

		/// <summary>
		/// Steps forward one event. Next turns off at the last index, so the index never passes the
		/// end of the list.
		/// </summary>
		private void buttonNext_Click(object sender, EventArgs e)
		{
			this.buttonPrevious.Enabled = true;
			this.nIndexEvent++;
			if (this.nIndexEvent == this.listEventTrend.Count - 1)
			{
				this.buttonNext.Enabled = false;
			}
			if (this.listEventTrend[this.nIndexEvent].rms_len2 == 0)
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = false;
			}
			else
			{
				this.buttonX1.Enabled = false;
				this.buttonX2.Enabled = true;
			}
			this.DrawEventTrend(1);
		}

		/// <summary>
		/// Shows the first RMS block and enables switching to the second.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			this.buttonX1.Enabled = false;
			this.buttonX2.Enabled = true;
			this.DrawEventTrend(1);
		}

		/// <summary>
		/// Shows the second RMS block. It is reachable only when the event has one, because Part2
		/// is disabled otherwise.
		/// </summary>
		private void buttonX2_Click(object sender, EventArgs e)
		{
			this.buttonX1.Enabled = true;
			this.buttonX2.Enabled = false;
			this.DrawEventTrend(2);
		}

		/// <summary>
		/// Steps back one waveform and disables itself at index 0.
		/// </summary>
		private void buttonX4_Click(object sender, EventArgs e)
		{
			this.buttonX3.Enabled = true;
			this.nIndexEventWave--;
			if (this.nIndexEventWave == 0)
			{
				this.buttonX4.Enabled = false;
			}
			this.EventWaveChoose(this.nIndexEventWave);
		}

		/// <summary>
		/// Steps forward one waveform and disables itself at the last index.
		/// </summary>
		private void buttonX3_Click(object sender, EventArgs e)
		{
			this.buttonX4.Enabled = true;
			this.nIndexEventWave++;
			if (this.nIndexEventWave == this.listEventWave.Count - 1)
			{
				this.buttonX3.Enabled = false;
			}
			this.EventWaveChoose(this.nIndexEventWave);
		}

		/// <summary>
		/// Plots transient n as a single voltage series with one Y axis. Because no second axis
		/// exists, MouseMove only ever uses annotation 0 on this panel.
		/// </summary>
		private void TransientChoose(int n)
		{
			this.lightningChartUltimate1.BeginUpdate();
			this.lightningChartUltimate1.ViewXY.YAxes.Clear();
			this.lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
			this.lightningChartUltimate1.ViewXY.PointLineSeries.Clear();
			float[] array = new float[600];
			for (int i = 0; i < 600; i++)
			{
				// The 1-based channel minus one selects the voltage factor. Load has already
				// dropped records whose channel is outside 1 to 4.
				array[i] = (float)this.listWaveTransient[n].wave[i] * this.chlFactorU[this.listWaveTransient[n].nChl - 1];
			}
			// The fixed rate makes the 600 samples span 600000 ÷ 20480 = 29.296875 ms, which is
			// the axis maximum set below.
			double num = 20480.0;
			Arction.WinForms.Charting.Axes.AxisX axisX = this.lightningChartUltimate1.ViewXY.XAxes[0];
			axisX.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
			axisX.AutoFormatLabels = false;
			axisX.AutoDivSpacing = false;
			axisX.MajorDiv = 0.001;
			axisX.KeepDivCountOnRangeChange = false;
			axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
			axisX.DateOriginYear = this.listWaveTransient[n].time.Year;
			axisX.Title.Visible = false;
			axisX.LabelsColor = Color.Black;
			axisX.MajorGrid.Color = Color.DarkGray;
			axisX.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisX.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			axisX.Minimum = axisX.DateTimeToAxisValue(this.listWaveTransient[n].time);
			axisX.Maximum = axisX.DateTimeToAxisValue(this.listWaveTransient[n].time.AddMilliseconds(600000.0 / num));
			axisX.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.Scrolling;
			this.lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = Arction.WinForms.Charting.YAxesLayout.LeftRight;
			Arction.WinForms.Charting.Axes.AxisY axisY = new Arction.WinForms.Charting.Axes.AxisY(this.lightningChartUltimate1.ViewXY);
			axisY.Title.Text = "U(V)";
			axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY.Title.Color = Color.Black;
			axisY.LabelsColor = Color.Black;
			axisY.MajorGrid.Color = Color.DarkGray;
			axisY.MajorGrid.Pattern = Arction.WinForms.Charting.LinePattern.Dot;
			axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			this.lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
			Arction.WinForms.Charting.SeriesXY.SampleDataSeries sampleDataSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
			sampleDataSeries.PointsVisible = false;
			sampleDataSeries.LineStyle.Color = Color.Red;
			sampleDataSeries.LineStyle.Width = 2f;
			sampleDataSeries.Title.Visible = false;
			// The title uses the channel number from the record, so channel 1 is shown as "L1".
			sampleDataSeries.Title.Text = "L" + this.listWaveTransient[n].nChl.ToString();
			sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
			sampleDataSeries.ShowInLegendBox = true;
			sampleDataSeries.MouseInteraction = false;
			sampleDataSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Enhanced;
			sampleDataSeries.LimitYToStackSegment = true;
			sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
			sampleDataSeries.SamplesSingle = array;
			sampleDataSeries.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(this.listWaveTransient[n].time);
			sampleDataSeries.SamplingFrequency = num;
			this.lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
			this.lightningChartUltimate1.ViewXY.ZoomToFit();
			this.lightningChartUltimate1.EndUpdate();
			this.pCenter.X = (int)this.lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((axisX.Maximum - axisX.Minimum) / 2.0 + axisX.Minimum, true);
			this.pCenter.Y = (int)this.lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((axisY.Maximum - axisY.Minimum) / 2.0 + axisY.Minimum, true);
		}

		/// <summary>
		/// Steps back one transient and disables itself at index 0.
		/// </summary>
		private void buttonX6_Click(object sender, EventArgs e)
		{
			this.buttonX5.Enabled = true;
			this.nIndexWave--;
			if (this.nIndexWave == 0)
			{
				this.buttonX6.Enabled = false;
			}
			this.TransientChoose(this.nIndexWave);
		}

		/// <summary>
		/// Steps forward one transient and disables itself at the last index.
		/// </summary>
		private void buttonX5_Click(object sender, EventArgs e)
		{
			this.buttonX6.Enabled = true;
			this.nIndexWave++;
			if (this.nIndexWave == this.listWaveTransient.Count - 1)
			{
				this.buttonX5.Enabled = false;
			}
			this.TransientChoose(this.nIndexWave);
		}

		/// <summary>
		/// Moves the shared chart onto the Transient panel and redraws the current transient.
		/// </summary>
		private void Transient_TabItemChanged()
		{
			this.lightningChartUltimate1.Parent = this.panelEx13;
			this.TransientChoose(this.nIndexWave);
		}

		/// <summary>
		/// Doubles the X scale around pCenter and leaves Y unchanged.
		/// </summary>
		public void XZoomIn()
		{
			this.lightningChartUltimate1.ViewXY.ZoomByFactor(this.pCenter, 2.0, true, false, true);
		}

		/// <summary>
		/// Halves the X scale around pCenter.
		/// </summary>
		public void XZoomOut()
		{
			this.lightningChartUltimate1.ViewXY.ZoomByFactor(this.pCenter, 0.5, true, false, true);
		}

		/// <summary>
		/// Doubles the Y scale around pCenter and leaves X unchanged.
		/// </summary>
		public void YZoomIn()
		{
			this.lightningChartUltimate1.ViewXY.ZoomByFactor(this.pCenter, 2.0, false, true, true);
		}

		/// <summary>
		/// Halves the Y scale around pCenter.
		/// </summary>
		public void YZoomOut()
		{
			this.lightningChartUltimate1.ViewXY.ZoomByFactor(this.pCenter, 0.5, false, true, true);
		}

		/// <summary>
		/// Switches the left mouse button to panning and shows a hand cursor, with the chart's own
		/// cursor changes turned off so the hand stays.
		/// </summary>
		public void MoveLine()
		{
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.Pan;
			this.lightningChartUltimate1.Options.AllowInternalMouseCursorChange = false;
			this.lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Hand;
		}

		/// <summary>
		/// Returns the left button to no action and the default cursor.
		/// </summary>
		public void Arrow()
		{
			this.lightningChartUltimate1.ViewXY.ZoomPanOptions.LeftMouseButtonAction = Arction.WinForms.Charting.MouseButtonAction.None;
			this.lightningChartUltimate1.Cursor = Arction.WinForms.Charting.MouseCursors.Default;
		}

		/// <summary>
		/// Redraws the selected chart tab, which refits the view and so undoes any zoom or pan. On
		/// the Trend tab this also returns to Part1.
		/// </summary>
		public void Adaptive()
		{
			if (this.superTabControl2.SelectedTab == this.superTabItem_Trend)
			{
				this.EventChoose();
				return;
			}
			if (this.superTabControl2.SelectedTab == this.superTabItem_EventWave)
			{
				this.EventWaveChoose(this.nIndexEventWave);
				return;
			}
			if (this.superTabControl2.SelectedTab == this.superTabItem_transisent)
			{
				this.TransientChoose(this.nIndexWave);
			}
		}

		/// <summary>
		/// Each chart tab moves the shared chart onto its panel and redraws it. Selecting the List
		/// tab leaves the chart where it is.
		/// </summary>
		private void superTabControl2_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
		{
			if (this.superTabControl2.SelectedTab == this.superTabItem_Trend)
			{
				this.Event_TabItemChanged();
				return;
			}
			if (this.superTabControl2.SelectedTab == this.superTabItem_EventWave)
			{
				this.EventWave_TabItemChanged();
				return;
			}
			if (this.superTabControl2.SelectedTab == this.superTabItem_transisent)
			{
				this.Transient_TabItemChanged();
			}
		}

		/// <summary>
		/// Releases the designer components together with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout of the tab control, its four panels and the navigation buttons, plus the
		/// Load and click handlers. The chart is not created here; Load creates it and the tab
		/// handlers parent it.
		/// </summary>
		private void InitializeComponent()
		{
			this.Transient = new SuperTabItem();
			this.superTabControl2 = new SuperTabControl();
			this.superTabControlPanel16 = new SuperTabControlPanel();
			this.superGridControl1 = new SuperGridControl();
			this.superTabItem_list = new SuperTabItem();
			this.superTabControlPanel17 = new SuperTabControlPanel();
			this.panelEx12 = new PanelEx();
			this.expandablePanel12 = new ExpandablePanel();
			this.textBoxX1 = new TextBoxX();
			this.labelX1 = new LabelX();
			this.groupPanel19 = new GroupPanel();
			this.buttonX1 = new ButtonX();
			this.buttonX2 = new ButtonX();
			this.buttonNext = new ButtonX();
			this.buttonPrevious = new ButtonX();
			this.superTabItem_Trend = new SuperTabItem();
			this.superTabControlPanel1 = new SuperTabControlPanel();
			this.panelEx13 = new PanelEx();
			this.expandablePanel13 = new ExpandablePanel();
			this.buttonX5 = new ButtonX();
			this.buttonX6 = new ButtonX();
			this.superTabItem_transisent = new SuperTabItem();
			this.superTabControlPanel18 = new SuperTabControlPanel();
			this.superTabControlPanel14 = new SuperTabControlPanel();
			this.panelEx14 = new PanelEx();
			this.expandablePanel14 = new ExpandablePanel();
			this.buttonX3 = new ButtonX();
			this.buttonX4 = new ButtonX();
			this.superTabItem_EventWave = new SuperTabItem();
			((System.ComponentModel.ISupportInitialize)this.superTabControl2).BeginInit();
			this.superTabControl2.SuspendLayout();
			this.superTabControlPanel16.SuspendLayout();
			this.superTabControlPanel17.SuspendLayout();
			this.expandablePanel12.SuspendLayout();
			this.groupPanel19.SuspendLayout();
			this.superTabControlPanel1.SuspendLayout();
			this.expandablePanel13.SuspendLayout();
			this.superTabControlPanel18.SuspendLayout();
			this.superTabControlPanel14.SuspendLayout();
			this.expandablePanel14.SuspendLayout();
			base.SuspendLayout();
			this.Transient.GlobalItem = false;
			this.Transient.Name = "Transient";
			this.Transient.Text = "superTabItem1";
			this.superTabControl2.ControlBox.CloseBox.Name = "";
			this.superTabControl2.ControlBox.MenuBox.Name = "";
			this.superTabControl2.ControlBox.Name = "";
			this.superTabControl2.ControlBox.SubItems.AddRange(new BaseItem[]
			{
				this.superTabControl2.ControlBox.MenuBox,
				this.superTabControl2.ControlBox.CloseBox
			});
			this.superTabControl2.Controls.Add(this.superTabControlPanel16);
			this.superTabControl2.Controls.Add(this.superTabControlPanel17);
			this.superTabControl2.Controls.Add(this.superTabControlPanel1);
			this.superTabControl2.Controls.Add(this.superTabControlPanel18);
			this.superTabControl2.Dock = DockStyle.Fill;
			this.superTabControl2.Location = new Point(0, 0);
			this.superTabControl2.Name = "superTabControl2";
			this.superTabControl2.ReorderTabsEnabled = true;
			this.superTabControl2.SelectedTabFont = new Font("Times New Roman", 9f, FontStyle.Bold);
			this.superTabControl2.SelectedTabIndex = 0;
			this.superTabControl2.Size = new Size(946, 624);
			this.superTabControl2.TabFont = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.superTabControl2.TabIndex = 25;
			this.superTabControl2.Tabs.AddRange(new BaseItem[]
			{
				this.superTabItem_list,
				this.superTabItem_Trend,
				this.superTabItem_EventWave,
				this.superTabItem_transisent
			});
			this.superTabControl2.Text = "superTabControl2";
			this.superTabControl2.SelectedTabChanged += new EventHandler<SuperTabStripSelectedTabChangedEventArgs>(this.superTabControl2_SelectedTabChanged);
			this.superTabControlPanel16.Controls.Add(this.superGridControl1);
			this.superTabControlPanel16.Dock = DockStyle.Fill;
			this.superTabControlPanel16.Location = new Point(0, 27);
			this.superTabControlPanel16.Name = "superTabControlPanel16";
			this.superTabControlPanel16.Size = new Size(946, 597);
			this.superTabControlPanel16.TabIndex = 1;
			this.superTabControlPanel16.TabItem = this.superTabItem_list;
			this.superGridControl1.Dock = DockStyle.Fill;
			this.superGridControl1.FilterExprColors.SysFunction = Color.DarkRed;
			this.superGridControl1.Location = new Point(0, 0);
			this.superGridControl1.Name = "superGridControl1";
			this.superGridControl1.Size = new Size(946, 597);
			this.superGridControl1.TabIndex = 23;
			this.superGridControl1.Text = "superGridControl1";
			this.superTabItem_list.AttachedControl = this.superTabControlPanel16;
			this.superTabItem_list.GlobalItem = false;
			this.superTabItem_list.Name = "superTabItem_list";
			this.superTabItem_list.Text = "List";
			this.superTabControlPanel17.Controls.Add(this.panelEx12);
			this.superTabControlPanel17.Controls.Add(this.expandablePanel12);
			this.superTabControlPanel17.Dock = DockStyle.Fill;
			this.superTabControlPanel17.Location = new Point(0, 27);
			this.superTabControlPanel17.Name = "superTabControlPanel17";
			this.superTabControlPanel17.Size = new Size(946, 597);
			this.superTabControlPanel17.TabIndex = 0;
			this.superTabControlPanel17.TabItem = this.superTabItem_Trend;
			this.panelEx12.CanvasColor = SystemColors.Control;
			this.panelEx12.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx12.DisabledBackColor = Color.Empty;
			this.panelEx12.Dock = DockStyle.Fill;
			this.panelEx12.Location = new Point(134, 0);
			this.panelEx12.Name = "panelEx12";
			this.panelEx12.Size = new Size(812, 597);
			this.panelEx12.Style.Alignment = StringAlignment.Center;
			this.panelEx12.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx12.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.panelEx12.Style.Border = eBorderType.SingleLine;
			this.panelEx12.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx12.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx12.Style.GradientAngle = 90;
			this.panelEx12.TabIndex = 32;
			this.expandablePanel12.CanvasColor = SystemColors.Control;
			this.expandablePanel12.CollapseDirection = eCollapseDirection.RightToLeft;
			this.expandablePanel12.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.expandablePanel12.Controls.Add(this.textBoxX1);
			this.expandablePanel12.Controls.Add(this.labelX1);
			this.expandablePanel12.Controls.Add(this.groupPanel19);
			this.expandablePanel12.Controls.Add(this.buttonNext);
			this.expandablePanel12.Controls.Add(this.buttonPrevious);
			this.expandablePanel12.DisabledBackColor = Color.Empty;
			this.expandablePanel12.Dock = DockStyle.Left;
			this.expandablePanel12.HideControlsWhenCollapsed = true;
			this.expandablePanel12.Location = new Point(0, 0);
			this.expandablePanel12.Name = "expandablePanel12";
			this.expandablePanel12.Size = new Size(134, 597);
			this.expandablePanel12.Style.Alignment = StringAlignment.Center;
			this.expandablePanel12.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel12.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel12.Style.Border = eBorderType.SingleLine;
			this.expandablePanel12.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.expandablePanel12.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.expandablePanel12.Style.GradientAngle = 90;
			this.expandablePanel12.TabIndex = 31;
			this.expandablePanel12.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel12.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel12.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel12.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel12.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel12.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel12.TitleStyle.GradientAngle = 90;
			this.expandablePanel12.TitleText = "Option";
			this.textBoxX1.Border.Class = "TextBoxBorder";
			this.textBoxX1.Border.CornerType = eCornerType.Square;
			this.textBoxX1.Location = new Point(20, 82);
			this.textBoxX1.Name = "textBoxX1";
			this.textBoxX1.PreventEnterBeep = true;
			this.textBoxX1.ReadOnly = true;
			this.textBoxX1.Size = new Size(95, 21);
			this.textBoxX1.TabIndex = 36;
			this.labelX1.BackColor = Color.Transparent;
			this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
			this.labelX1.Location = new Point(20, 55);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new Size(65, 20);
			this.labelX1.TabIndex = 35;
			this.labelX1.Text = "Event type:";
			this.groupPanel19.BackColor = Color.Transparent;
			this.groupPanel19.CanvasColor = SystemColors.Control;
			this.groupPanel19.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			this.groupPanel19.Controls.Add(this.buttonX1);
			this.groupPanel19.Controls.Add(this.buttonX2);
			this.groupPanel19.DisabledBackColor = Color.Empty;
			this.groupPanel19.Location = new Point(20, 241);
			this.groupPanel19.Name = "groupPanel19";
			this.groupPanel19.Size = new Size(97, 123);
			this.groupPanel19.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
			this.groupPanel19.Style.BackColorGradientAngle = 90;
			this.groupPanel19.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
			this.groupPanel19.Style.BorderBottom = eStyleBorderType.Solid;
			this.groupPanel19.Style.BorderBottomWidth = 1;
			this.groupPanel19.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
			this.groupPanel19.Style.BorderLeft = eStyleBorderType.Solid;
			this.groupPanel19.Style.BorderLeftWidth = 1;
			this.groupPanel19.Style.BorderRight = eStyleBorderType.Solid;
			this.groupPanel19.Style.BorderRightWidth = 1;
			this.groupPanel19.Style.BorderTop = eStyleBorderType.Solid;
			this.groupPanel19.Style.BorderTopWidth = 1;
			this.groupPanel19.Style.CornerDiameter = 4;
			this.groupPanel19.Style.CornerType = eCornerType.Rounded;
			this.groupPanel19.Style.TextAlignment = eStyleTextAlignment.Center;
			this.groupPanel19.Style.TextColorSchemePart = eColorSchemePart.PanelText;
			this.groupPanel19.Style.TextLineAlignment = eStyleTextAlignment.Near;
			this.groupPanel19.StyleMouseDown.CornerType = eCornerType.Square;
			this.groupPanel19.StyleMouseOver.CornerType = eCornerType.Square;
			this.groupPanel19.TabIndex = 34;
			this.groupPanel19.Text = "Current Event";
			this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX1.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX1.Location = new Point(14, 21);
			this.buttonX1.Name = "buttonX1";
			this.buttonX1.Size = new Size(63, 26);
			this.buttonX1.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX1.TabIndex = 31;
			this.buttonX1.Text = "Part1";
			this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
			this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX2.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX2.Location = new Point(14, 53);
			this.buttonX2.Name = "buttonX2";
			this.buttonX2.Size = new Size(63, 26);
			this.buttonX2.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX2.TabIndex = 31;
			this.buttonX2.Text = "Part2";
			this.buttonX2.Click += new EventHandler(this.buttonX2_Click);
			this.buttonNext.AccessibleRole = AccessibleRole.PushButton;
			this.buttonNext.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonNext.Location = new Point(37, 181);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new Size(63, 26);
			this.buttonNext.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonNext.TabIndex = 31;
			this.buttonNext.Text = "Next";
			this.buttonNext.Click += new EventHandler(this.buttonNext_Click);
			this.buttonPrevious.AccessibleRole = AccessibleRole.PushButton;
			this.buttonPrevious.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonPrevious.Location = new Point(37, 129);
			this.buttonPrevious.Name = "buttonPrevious";
			this.buttonPrevious.Size = new Size(63, 26);
			this.buttonPrevious.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonPrevious.TabIndex = 31;
			this.buttonPrevious.Text = "previous";
			this.buttonPrevious.Click += new EventHandler(this.buttonPrevious_Click);
			this.superTabItem_Trend.AttachedControl = this.superTabControlPanel17;
			this.superTabItem_Trend.GlobalItem = false;
			this.superTabItem_Trend.Name = "superTabItem_Trend";
			this.superTabItem_Trend.Text = "Trend";
			this.superTabControlPanel1.Controls.Add(this.panelEx13);
			this.superTabControlPanel1.Controls.Add(this.expandablePanel13);
			this.superTabControlPanel1.Dock = DockStyle.Fill;
			this.superTabControlPanel1.Location = new Point(0, 27);
			this.superTabControlPanel1.Name = "superTabControlPanel1";
			this.superTabControlPanel1.Size = new Size(946, 597);
			this.superTabControlPanel1.TabIndex = 0;
			this.superTabControlPanel1.TabItem = this.superTabItem_transisent;
			this.panelEx13.CanvasColor = SystemColors.Control;
			this.panelEx13.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx13.DisabledBackColor = Color.Empty;
			this.panelEx13.Dock = DockStyle.Fill;
			this.panelEx13.Location = new Point(134, 0);
			this.panelEx13.Name = "panelEx13";
			this.panelEx13.Size = new Size(812, 597);
			this.panelEx13.Style.Alignment = StringAlignment.Center;
			this.panelEx13.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx13.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.panelEx13.Style.Border = eBorderType.SingleLine;
			this.panelEx13.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx13.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx13.Style.GradientAngle = 90;
			this.panelEx13.TabIndex = 32;
			this.expandablePanel13.CanvasColor = SystemColors.Control;
			this.expandablePanel13.CollapseDirection = eCollapseDirection.RightToLeft;
			this.expandablePanel13.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.expandablePanel13.Controls.Add(this.buttonX5);
			this.expandablePanel13.Controls.Add(this.buttonX6);
			this.expandablePanel13.DisabledBackColor = Color.Empty;
			this.expandablePanel13.Dock = DockStyle.Left;
			this.expandablePanel13.HideControlsWhenCollapsed = true;
			this.expandablePanel13.Location = new Point(0, 0);
			this.expandablePanel13.Name = "expandablePanel13";
			this.expandablePanel13.Size = new Size(134, 597);
			this.expandablePanel13.Style.Alignment = StringAlignment.Center;
			this.expandablePanel13.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel13.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel13.Style.Border = eBorderType.SingleLine;
			this.expandablePanel13.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.expandablePanel13.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.expandablePanel13.Style.GradientAngle = 90;
			this.expandablePanel13.TabIndex = 31;
			this.expandablePanel13.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel13.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel13.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel13.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel13.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel13.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel13.TitleStyle.GradientAngle = 90;
			this.expandablePanel13.TitleText = "Option";
			this.buttonX5.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX5.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX5.Location = new Point(37, 177);
			this.buttonX5.Name = "buttonX5";
			this.buttonX5.Size = new Size(63, 26);
			this.buttonX5.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX5.TabIndex = 31;
			this.buttonX5.Text = "Next";
			this.buttonX5.Click += new EventHandler(this.buttonX5_Click);
			this.buttonX6.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX6.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX6.Location = new Point(37, 122);
			this.buttonX6.Name = "buttonX6";
			this.buttonX6.Size = new Size(63, 26);
			this.buttonX6.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX6.TabIndex = 31;
			this.buttonX6.Text = "previous";
			this.buttonX6.Click += new EventHandler(this.buttonX6_Click);
			this.superTabItem_transisent.AttachedControl = this.superTabControlPanel1;
			this.superTabItem_transisent.GlobalItem = false;
			this.superTabItem_transisent.Name = "superTabItem_transisent";
			this.superTabItem_transisent.Text = "Transient";
			this.superTabControlPanel18.Controls.Add(this.superTabControlPanel14);
			this.superTabControlPanel18.Dock = DockStyle.Fill;
			this.superTabControlPanel18.Location = new Point(0, 27);
			this.superTabControlPanel18.Name = "superTabControlPanel18";
			this.superTabControlPanel18.Size = new Size(946, 597);
			this.superTabControlPanel18.TabIndex = 0;
			this.superTabControlPanel18.TabItem = this.superTabItem_EventWave;
			this.superTabControlPanel14.Controls.Add(this.panelEx14);
			this.superTabControlPanel14.Controls.Add(this.expandablePanel14);
			this.superTabControlPanel14.Dock = DockStyle.Fill;
			this.superTabControlPanel14.Location = new Point(0, 0);
			this.superTabControlPanel14.Name = "superTabControlPanel14";
			this.superTabControlPanel14.Size = new Size(946, 597);
			this.superTabControlPanel14.TabIndex = 39;
			this.panelEx14.CanvasColor = SystemColors.Control;
			this.panelEx14.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.panelEx14.DisabledBackColor = Color.Empty;
			this.panelEx14.Dock = DockStyle.Fill;
			this.panelEx14.Location = new Point(134, 0);
			this.panelEx14.Name = "panelEx14";
			this.panelEx14.Size = new Size(812, 597);
			this.panelEx14.Style.Alignment = StringAlignment.Center;
			this.panelEx14.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.panelEx14.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.panelEx14.Style.Border = eBorderType.SingleLine;
			this.panelEx14.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.panelEx14.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.panelEx14.Style.GradientAngle = 90;
			this.panelEx14.TabIndex = 32;
			this.expandablePanel14.CanvasColor = SystemColors.Control;
			this.expandablePanel14.CollapseDirection = eCollapseDirection.RightToLeft;
			this.expandablePanel14.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
			this.expandablePanel14.Controls.Add(this.buttonX3);
			this.expandablePanel14.Controls.Add(this.buttonX4);
			this.expandablePanel14.DisabledBackColor = Color.Empty;
			this.expandablePanel14.Dock = DockStyle.Left;
			this.expandablePanel14.HideControlsWhenCollapsed = true;
			this.expandablePanel14.Location = new Point(0, 0);
			this.expandablePanel14.Name = "expandablePanel14";
			this.expandablePanel14.Size = new Size(134, 597);
			this.expandablePanel14.Style.Alignment = StringAlignment.Center;
			this.expandablePanel14.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel14.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel14.Style.Border = eBorderType.SingleLine;
			this.expandablePanel14.Style.BorderColor.ColorSchemePart = eColorSchemePart.BarDockedBorder;
			this.expandablePanel14.Style.ForeColor.ColorSchemePart = eColorSchemePart.ItemText;
			this.expandablePanel14.Style.GradientAngle = 90;
			this.expandablePanel14.TabIndex = 31;
			this.expandablePanel14.TitleStyle.Alignment = StringAlignment.Center;
			this.expandablePanel14.TitleStyle.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
			this.expandablePanel14.TitleStyle.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
			this.expandablePanel14.TitleStyle.Border = eBorderType.RaisedInner;
			this.expandablePanel14.TitleStyle.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
			this.expandablePanel14.TitleStyle.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
			this.expandablePanel14.TitleStyle.GradientAngle = 90;
			this.expandablePanel14.TitleText = "Option";
			this.buttonX3.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX3.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX3.Location = new Point(37, 177);
			this.buttonX3.Name = "buttonX3";
			this.buttonX3.Size = new Size(63, 26);
			this.buttonX3.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX3.TabIndex = 31;
			this.buttonX3.Text = "Next";
			this.buttonX3.Click += new EventHandler(this.buttonX3_Click);
			this.buttonX4.AccessibleRole = AccessibleRole.PushButton;
			this.buttonX4.ColorTable = eButtonColor.Office2007WithBackground;
			this.buttonX4.Location = new Point(37, 122);
			this.buttonX4.Name = "buttonX4";
			this.buttonX4.Size = new Size(63, 26);
			this.buttonX4.Style = eDotNetBarStyle.StyleManagerControlled;
			this.buttonX4.TabIndex = 31;
			this.buttonX4.Text = "previous";
			this.buttonX4.Click += new EventHandler(this.buttonX4_Click);
			this.superTabItem_EventWave.AttachedControl = this.superTabControlPanel18;
			this.superTabItem_EventWave.GlobalItem = false;
			this.superTabItem_EventWave.Name = "superTabItem_EventWave";
			this.superTabItem_EventWave.Text = "Wave";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(946, 624);
			base.Controls.Add(this.superTabControl2);
			base.Font = new Font("Times New Roman", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.Name = "Form_transientFolder";
			this.Text = "Form_transientFolder";
			base.Load += new EventHandler(this.Form_transientFolder_Load);
			((System.ComponentModel.ISupportInitialize)this.superTabControl2).EndInit();
			this.superTabControl2.ResumeLayout(false);
			this.superTabControlPanel16.ResumeLayout(false);
			this.superTabControlPanel17.ResumeLayout(false);
			this.expandablePanel12.ResumeLayout(false);
			this.groupPanel19.ResumeLayout(false);
			this.superTabControlPanel1.ResumeLayout(false);
			this.expandablePanel13.ResumeLayout(false);
			this.superTabControlPanel18.ResumeLayout(false);
			this.superTabControlPanel14.ResumeLayout(false);
			this.expandablePanel14.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
