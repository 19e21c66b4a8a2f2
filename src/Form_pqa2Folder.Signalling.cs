/*
 * Reads signalling records from an open data file and plots one chosen quantity of one channel as
 * up to three trend lines (Avg, Max, Min) on the form's chart. It also wires the form's
 * signalling, harmonic-power and tab controls to redraw routines defined elsewhere in the class.
 * DealSignalData walks the record index in listDS_Signal, seeks to each record, decodes its
 * timestamp and per-channel floats, and sorts the values into three lists by record type code. It
 * then rebuilds the Y axis from the extremes of the chosen lines, applies the shared zoom factor
 * and X window kept in form fields, and stores the plot centre in pCenter.
 */
using System;
using System.IO;



using System.Collections.Generic;

using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Management;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Security.Cryptography;
using System.Linq;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.Views;
using Arction.WinForms.Charting.Views.ViewXY;

namespace PQA
{
	public partial class Form_pqa2Folder : Form
	{
		/// <summary>
		/// Index entry for one record in the data file: DealSignalData uses byCurrent as the
		/// absolute file offset of the record and byType as its type code.
		/// </summary>
		public struct DataStruct
		{
			public UInt32 byCurrent;
			public UInt32 byNext;
			public UInt32 byType;
			public UInt32 byLength;//数组长度
		}
		public struct EventRms
		{
			public DateTime dt;
			public float value;
		}
		public struct EventTrend
		{
			public int phase;
			public data_struct.EVENT_TYPE type;
			public bool isEnd;
			public float level;            //电压暂降幅值 or 电压暂升幅值

			public string startTime;
			public string endTime;
			public int rms_len;// rms数组长度
			public int rms_nEveryCHl; // 每一相一组数据		
			public EventRms[,] rms;
			public int rms_len2;
			public int rms2_nEveryCHl;
			public EventRms[,] rms2;		    //最小值
		}
		public struct EventWave
		{
			public DateTime time;
			public chlWave[] wave;
		}

		/**
		函数功能：用来画信号波动
		输入参数：aFile：数据文件；strItem：某个信号，例如：“Mains Signaling 1%”；
			  nType：第几道通道，0：A相；1：B相；2；C相；3：总的；
			  flagMinMax：设置最大值、最小值和平均值选中状态：如果flagMinMax&0x100:最大值选中；flagMinMax&0x010：最小值选中；flagMinMax&0x001：平均值选中；
		输出参数：无
		**/
		private void DealSignalData(FileStream aFile, string strItem, int nType, uint flagMinMax)
		{
			UInt32 byType;
			// Three parallel time and value list pairs, one per record family: the _2700 lists
			// become the Avg line, _2701 the Max line and _2702 the Min line, as the series code
			// below shows.
			List<System.DateTime> listTime2700 = new List<DateTime>();
			List<System.DateTime> listTime2701 = new List<DateTime>();
			List<System.DateTime> listTime2702 = new List<DateTime>();
			List<float> li_2700 = new List<float>();
			List<float> li_2701 = new List<float>();
			List<float> li_2702 = new List<float>();

			int i;
			System.DateTime dt;
			// tbtxBP holds one 4-byte float and tbtxBP2 the 8-byte timestamp; both buffers are
			// reused for every read.
			byte[] tbtxBP = new byte[4], tbtxBP2 = new byte[8];
			long diffTemp;
			for (i = 0; i < this.listDS_Signal.Count; i++)
			{
				// Reset to the epoch for each record, because the timestamp is added as an offset
				// from this value.
				dt = new DateTime(1970, 1, 1);
				byType = this.listDS_Signal[i].byType;
				// Absolute seek to the record, then skip its first 12 bytes, so every branch below
				// starts reading at the 8-byte timestamp.
				aFile.Seek(this.listDS_Signal[i].byCurrent, System.IO.SeekOrigin.Begin);
				aFile.Seek(12, System.IO.SeekOrigin.Current);

				// Each branch handles one type code; a record whose code matches none is passed
				// over, and the next iteration still lands correctly because it seeks by offset.
				if (byType == 2701131832)
				{
					aFile.Read(tbtxBP2, 0, 8);
					// The timestamp is a signed millisecond count from 1970-01-01, so 3,600,000
					// gives 01:00 on that day.
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					// Without a user time zone, ToLocalTime treats the Unspecified-kind epoch
					// value as UTC and converts it to the machine zone; with one, the fixed offset
					// dTimeZone is added in hours instead, so 8 turns 01:00 into 09:00.
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					// A time is added for every record of this family, but a value only when nType
					// names a present channel and strItem matches one of the six names, so the
					// time and value lists can differ in length.
					listTime2700.Add(dt);
					// Each present channel holds six floats in fixed order, and all six are read
					// even when unwanted so the stream stays aligned; absent channels take no
					// bytes. With all four channels present, nType 1 and "Mains Signaling 2%",
					// channel 0's 24 bytes are passed over and the third float of channel 1 is
					// kept.
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
				else if (byType == 2701131885)
				{
					// Same layout as the first family, but the results go to the _2701 lists
					// plotted as Max.
					aFile.Read(tbtxBP2, 0, 8);
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					listTime2701.Add(dt);
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
				else if (byType == 2701131949)
				{
					// Same layout again, with the results going to the _2702 lists plotted as Min.
					aFile.Read(tbtxBP2, 0, 8);
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					listTime2702.Add(dt);
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
				else if (byType == 2717909048)
				{
					// This second group of type codes has the same timestamp and channel layout
					// plus one extra 4-byte field after the timestamp; this code feeds the Avg
					// lists.
					aFile.Read(tbtxBP2, 0, 8);
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					listTime2700.Add(dt);
					// Consumes the extra 4-byte field so the channel reads start in the right
					// place; its value is overwritten by the first channel read.
					aFile.Read(tbtxBP, 0, 4);
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2700.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
				else if (byType == 2717909101)
				{
					// Second-group record with the extra field, feeding the Max lists.
					aFile.Read(tbtxBP2, 0, 8);
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					listTime2701.Add(dt);
					aFile.Read(tbtxBP, 0, 4);
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2701.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
				else if (byType == 2717909165)
				{
					// Second-group record with the extra field, feeding the Min lists.
					aFile.Read(tbtxBP2, 0, 8);
					diffTemp = BitConverter.ToInt64(tbtxBP2, 0);
					dt = dt.AddMilliseconds(diffTemp);
					if (!Form_main.bSetTimezone)
					{
						dt = dt.ToLocalTime();
					}
					else
					{
						dt = dt.AddHours(Form_main.dTimeZone);
					}
					listTime2702.Add(dt);
					aFile.Read(tbtxBP, 0, 4);
					for (int j = 0; j < 4; j++)
					{
						if (bChlExit[j])
						{
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1%")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 1V3s")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2%")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Mains Signaling 2V3s")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Voltage")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
							aFile.Read(tbtxBP, 0, 4);
							if (j == nType && strItem == "Half Cyde Current")
								li_2702.Add(float.Parse(BitConverter.ToSingle(tbtxBP, 0).ToString()));
						}
					}
				}
			}

			// The Avg values decide whether anything is drawn. If none were collected (no matching
			// records, an unknown item name, or the chosen channel absent), the chart is hidden
			// and left untouched, even when Max or Min values exist.
			if (li_2700.Count == 0)
			{
				lightningChartUltimate1.Visible = false;
				return;
			}
            
			lightningChartUltimate1.Visible = true;

			// Batch all axis and series changes so the chart redraws once at EndUpdate; the three
			// Clear calls drop the previous item's axes and series.
			lightningChartUltimate1.BeginUpdate();                  //停止画 
			lightningChartUltimate1.ViewXY.YAxes.Clear();
			lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
			lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

			Arction.WinForms.Charting.Axes.AxisX axisX;
			int nLen2700;
			nLen2700 = listTime2700.Count();
            
			// X轴
			axisX = lightningChartUltimate1.ViewXY.XAxes[0];
			axisX.ValueType = AxisValueType.DateTime;
			axisX.AutoFormatLabels = false;
			axisX.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
			// Axis values produced by DateTimeToAxisValue are relative to this origin year, so it
			// is taken from the first Avg record.
			axisX.DateOriginYear = listTime2700[0].Year;                  //记录开始日期
			axisX.Title.Visible = false;
			axisX.LabelsColor = System.Drawing.Color.Black;
			axisX.MajorGrid.Color = System.Drawing.Color.DarkGray;
			axisX.MajorGrid.Pattern = LinePattern.DotDot;
			axisX.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            
			// The full span runs from the first to the last Avg timestamp; it is replaced further
			// down by the form's stored xMin/xMax.
			axisX.Minimum = axisX.DateTimeToAxisValue(listTime2700[0]);
			axisX.Maximum = axisX.DateTimeToAxisValue(listTime2700[nLen2700 - 1]);

			axisX.ScrollMode = XAxisScrollMode.None;

			// Y轴
			lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = Arction.WinForms.Charting.YAxesLayout.Stacked;    //X轴一致
			// A new Y axis is built on every call because the old ones were cleared above.
			Arction.WinForms.Charting.Axes.AxisY axisY = new Arction.WinForms.Charting.Axes.AxisY(lightningChartUltimate1.ViewXY);
			axisY.Title.Text = strItem;
			axisY.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10F, System.Drawing.FontStyle.Bold);
			axisY.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
			axisY.Title.Color = System.Drawing.Color.Black;
			axisY.LabelsColor = System.Drawing.Color.Black;
			axisY.MajorGrid.Color = System.Drawing.Color.DarkGray;
			axisY.MajorGrid.Pattern = LinePattern.DotDot;
			axisY.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5F, System.Drawing.FontStyle.Regular);
            
			float f2700Max, f2701Max, f2702Max, f2700Min, f2701Min, f2702Min;
			// li_2700 is known to be non-empty here. An empty Max or Min list falls back to the
			// Avg extremes, so it cannot widen the range, and Max/Min on an empty list would
			// otherwise throw.
			f2700Max = li_2700.Max();
			f2701Max = li_2701.DefaultIfEmpty(f2700Max).Max();
			f2702Max = li_2702.DefaultIfEmpty(f2700Max).Max();
			f2700Min = li_2700.Min();
			f2701Min = li_2701.DefaultIfEmpty(f2700Min).Min();
			f2702Min = li_2702.DefaultIfEmpty(f2700Min).Min();

			float fMax = 0, fMin = 0;
			// Extremes are taken only from the lines that will be drawn: bit 0x100 is Max, 0x010
			// is Min and 0x001 is Avg. If no bit is set, both stay 0 and the next step yields the
			// ±0.1 range.
			if ((flagMinMax & 0x100) == 0x100 && (flagMinMax & 0x010) == 0x010 && (flagMinMax & 0x001) == 0x001)
			{
				fMax = Math.Max(Math.Max(f2700Max, f2701Max), f2702Max);
				fMin = Math.Min(Math.Min(f2700Min, f2701Min), f2702Min);
			}
			else if ((flagMinMax & 0x100) == 0x100 && (flagMinMax & 0x010) == 0x010)
			{
				fMax = Math.Max(f2701Max, f2702Max);
				fMin = Math.Min(f2701Min, f2702Min);
			}
			else if ((flagMinMax & 0x100) == 0x100 && (flagMinMax & 0x001) == 0x001)
			{
				fMax = Math.Max(f2701Max, f2700Max);
				fMin = Math.Min(f2701Min, f2700Min);
			}
			else if ((flagMinMax & 0x010) == 0x010 && (flagMinMax & 0x001) == 0x001)
			{
				fMax = Math.Max(f2702Max, f2700Max);
				fMin = Math.Min(f2702Min, f2700Min);
			}
			else if ((flagMinMax & 0x100) == 0x100)
			{
				fMax = f2701Max;
				fMin = f2701Min;
			}
			else if ((flagMinMax & 0x010) == 0x010)
			{
				fMax = f2702Max;
				fMin = f2702Min;
			}
			else if ((flagMinMax & 0x001) == 0x001)
			{
				fMax = f2700Max;
				fMin = f2700Min;
			}

			// When both extremes are zero the range is a fixed ±0.1. When the spread is under 5%
			// of the midpoint's magnitude, each side is padded by 10% of the larger magnitude:
			// 229..231 has spread 2 < 11.5, so the padding is 23.1 and the range is 205.9..254.1.
			// Otherwise each side is padded by half the spread, so 0..10 becomes -5..15.
			if (fMin == 0 && fMax == 0)
			{
				axisY.SetRange(-0.1, 0.1);
			}
			else if (Math.Abs(fMax - fMin) < Math.Abs(((fMax + fMin)/2)*0.05))
			{
				axisY.SetRange(fMin - Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1, fMax + Math.Max(Math.Abs(fMax), Math.Abs(fMin)) * 0.1);
			}
			else                                             //不为0则计算范围，Min-（Max-Min)/2 ~ Max+(Max-Min)/2
				axisY.SetRange(fMin - (fMax - fMin) / 2, fMax + (fMax - fMin) / 2);
			lightningChartUltimate1.ViewXY.YAxes.Add(axisY);
			// The unzoomed range is kept in form fields as the baseline for the zoom step below.
			this.yMaxInitial = axisY.Maximum;
			this.yMinInitial = axisY.Minimum;//原始坐标范围
			axisY.RangeChanged += new Arction.WinForms.Charting.Axes.AxisBase.RangeChangedEventHandler(yAxis1_RangeChanged);

			double dTempMax, dTempMin;
			// Reapplies the current zoom around the baseline's midpoint, making the width
			// zoomFactorY times the baseline width. A baseline of -5..15 with zoomFactorY 0.5
			// gives max (10+10)/2 = 10 and min 10-10 = 0, so 0..10, still centred on 5.
			dTempMax = (this.zoomFactorY * (this.yMaxInitial - this.yMinInitial) + this.yMaxInitial + this.yMinInitial) / 2;
			dTempMin = dTempMax - this.zoomFactorY * (this.yMaxInitial - this.yMinInitial);
			axisY.SetRange(dTempMin, dTempMax);

			// 数据加载
			// A curve with no records of its own is placed on the average times.
			if (listTime2701.Count == 0) listTime2701 = listTime2700;
			if (listTime2702.Count == 0) listTime2702 = listTime2700;
			// Each set bit adds one SampleDataSeries on the shared axes: Max in red from li_2701,
			// Min in blue from li_2702 and Avg in green from li_2700.
			if ((flagMinMax & 0x100) == 0x100)
			{
				Arction.WinForms.Charting.SeriesXY.SampleDataSeries ss = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
				ss.PointsVisible = false;
				ss.LineStyle.Color = System.Drawing.Color.Red;
				ss.LineStyle.Width = 2F;
				ss.Title.Visible = false;
				ss.Title.Text = "Max";
				ss.Title.Color = ss.LineStyle.Color;
				ss.ShowInLegendBox = true;
				ss.MouseInteraction = false;
				ss.MouseHighlight = MouseOverHighlight.Blink;
				ss.LimitYToStackSegment = true;
                
				ss.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				ss.SamplesSingle = li_2701.ToArray();
				// A sample series places its values at a fixed interval from the first timestamp,
				// so only the first time and the first gap affect where the points land.
				ss.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(listTime2701[0]);
				if (listTime2701.Count > 1)
				{
					// Rate in samples per second from the first gap, so records 10 minutes apart
					// give 1/600 Hz; with a single record the series keeps its default rate.
					ss.SamplingFrequency = 1 / (listTime2701[1] - listTime2701[0]).TotalSeconds;
				}
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(ss);
			}
			if ((flagMinMax & 0x010) == 0x010)
			{
				Arction.WinForms.Charting.SeriesXY.SampleDataSeries ss = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
				ss.PointsVisible = false;
				ss.LineStyle.Color = System.Drawing.Color.Blue;
				ss.LineStyle.Width = 2F;
				ss.Title.Visible = false;
				ss.Title.Text = "Min";
				ss.Title.Color = ss.LineStyle.Color;
				ss.ShowInLegendBox = true;
				ss.MouseInteraction = false;
				ss.MouseHighlight = MouseOverHighlight.Blink;
				ss.LimitYToStackSegment = true;
                
				ss.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				ss.SamplesSingle = li_2702.ToArray();
				ss.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(listTime2702[0]);
				if (listTime2702.Count > 1)
				{
					ss.SamplingFrequency = 1 / (listTime2702[1] - listTime2702[0]).TotalSeconds;
				}
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(ss);
			}
			if ((flagMinMax & 0x001) == 0x001)
			{
				Arction.WinForms.Charting.SeriesXY.SampleDataSeries ss = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(this.lightningChartUltimate1.ViewXY, axisX, axisY);
				ss.PointsVisible = false;
				ss.LineStyle.Color = System.Drawing.Color.Green;
				ss.LineStyle.Width = 2F;
				ss.Title.Visible = false;
				ss.Title.Text = "Avg";
				ss.Title.Color = ss.LineStyle.Color;
				ss.ShowInLegendBox = true;
				ss.MouseInteraction = false;
				ss.MouseHighlight = MouseOverHighlight.Blink;
				ss.LimitYToStackSegment = true;
				ss.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				ss.SamplesSingle = li_2700.ToArray();
				ss.FirstSampleTimeStamp = axisX.DateTimeToAxisValue(listTime2700[0]);
				if (listTime2700.Count > 1)
				{
					ss.SamplingFrequency = 1 / (listTime2700[1] - listTime2700[0]).TotalSeconds;
				}
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(ss);
			}

			// The visible time window comes from form state rather than from the full span
			// computed above.
			axisX.SetRange(this.xMin, this.xMax);
                
			lightningChartUltimate1.EndUpdate();                   //开始画
			// pCenter receives the screen coordinates of the plot's centre value, computed after
			// EndUpdate from the final X and Y ranges.
			pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord(
				(axisX.Maximum - axisX.Minimum) / 2 + axisX.Minimum, true);
			pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord(
				(axisY.Maximum - axisY.Minimum) / 2 + axisY.Minimum, true);
		}

		/// <summary>
		/// The item combo box, the channel check boxes and the max/min check box all redraw through
		/// SignalChoose.
		/// </summary>
		private void comboBoxEx_Signal_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.SignalChoose();
		}

		private void CheckBoxSignal_CheckedChanged(object sender, EventArgs e)
		{
			this.SignalChoose();
		}

		private void checkBoxMaxMinSignal_CheckedChanged(object sender, EventArgs e)
		{
			this.SignalChoose();
		}

		//打印趋势图
		public void Print()
		{
			// Opens the chart control's own print preview of whatever is currently drawn.
			lightningChartUltimate1.PrintPreview();
		}

		private void Form_pqa2Folder_FormClosing(object sender, FormClosingEventArgs e)
		{
		}


		private void superTabControl2_SelectedTabChanged(object sender, SuperTabStripSelectedTabChangedEventArgs e)
		{
			// Only the trend and event-wave tabs trigger a reload; selecting any other tab does
			// nothing here.
			if (this.superTabControl2.SelectedTab == superTabItem_Trend)
			{
				this.Event_TabItemChanged();
			}
			else if (this.superTabControl2.SelectedTab == superTabItem_EventWave)
			{
				this.EventWave_TabItemChanged();
			}
		}

		private void checkBoxHarmPower_CheckedChanged(object sender, EventArgs e)
		{
			// Redraws only when the box becomes checked, whereas the max/min box and the combo box
			// below redraw on any change.
			if (((DevComponents.DotNetBar.Controls.CheckBoxX)sender).Checked)
				this.PHarmChoose();
		}

		private void checkBoxMaxMinHarmPower_CheckedChanged(object sender, EventArgs e)
		{
			this.PHarmChoose();
		}

		private void comboBoxEx_HarmPower_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.PHarmChoose();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, not on the finalizer
			// path.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
