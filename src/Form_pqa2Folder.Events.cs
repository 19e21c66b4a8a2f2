/*
 * Drives the viewer's navigation buttons and the shared LightningChart for four views: event RMS
 * trends, transient waveforms, event waveforms and signal data. DrawEventTrend rebuilds the chart
 * for the event at nIndexEvent, plotting each present channel's voltage and current RMS on two
 * stacked Y axes. The previous/next handlers move nIndexEvent, disable the button at each end of
 * listEventTrend and redraw, while buttonX1/buttonX2 switch between the rms and rms2 record sets.
 * Transient and event-wave navigation step their own indices and hand off to TransientChoose and
 * EventWaveChoose. The signal view moves the chart into its panel, turns checkbox states into a
 * phase and a flag mask, and passes an open Common.pqa2 stream to DealSignalData.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Annotations;

using System.Data.OleDb;

namespace PQA
{
	/// <summary>
	/// 事件数据窗口，查看用
	/// </summary>
	public partial class Form_pqa2Folder : Form
	{
		#region 事件趋势数据
		/// <summary>
		/// Draws the event selected by the field nIndexEvent, not by a parameter; n picks the
		/// record set, where 1 reads rms and 2 reads rms2.
		/// </summary>
		private void DrawEventTrend( int n)
		{
			// BeginUpdate pairs with EndUpdate after ZoomToFit, so the whole rebuild is rendered
			// once.
			lightningChartUltimate1.BeginUpdate();
			//波形图
			lightningChartUltimate1.ViewXY.YAxes.Clear();
			// Axes and series are cleared so each redraw starts empty; otherwise Y axes would pile
			// up and the fixed indices YAxes[0] and YAxes[1] used below would no longer mean U and
			// I.
			lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
			lightningChartUltimate1.ViewXY.PointLineSeries.Clear();

			// Event types not listed here leave textBoxX1 showing the previous event's label.
			if (listEventTrend[nIndexEvent].type == data_struct.EVENT_TYPE.TYPE_SWELLS)
			{
				textBoxX1.Text = "Swell";
			}
			else if (listEventTrend[nIndexEvent].type == data_struct.EVENT_TYPE.TYPE_DIPS)
			{
				textBoxX1.Text = "Dip";
			}
			else if (listEventTrend[nIndexEvent].type == data_struct.EVENT_TYPE.TYPE_INTERRUPT)
			{
				textBoxX1.Text = "Interruption";
			}
			else if (listEventTrend[nIndexEvent].type == data_struct.EVENT_TYPE.TYPE_INRUSH)
			{
				textBoxX1.Text = "Inrush";
			}
			else if (listEventTrend[nIndexEvent].type == data_struct.EVENT_TYPE.TYPE_RAPID_VOLTAGE_CHANGE)
			{
				textBoxX1.Text = "RVC";
			}

			// X轴
			AxisX axis_X = lightningChartUltimate1.ViewXY.XAxes[0];
			axis_X.ValueType = AxisValueType.DateTime;		// 时间类型
			axis_X.AutoFormatLabels = false;
			axis_X.AutoDivSpacing = false;
			// With automatic spacing off, this fixed major division applies; the label format
			// below shows time down to milliseconds.
			axis_X.MajorDiv = 0.001;
			axis_X.KeepDivCountOnRangeChange = false;

			axis_X.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss:fff";
			axis_X.Title.Visible = false;
			axis_X.LabelsColor = Color.Black;
			axis_X.MajorGrid.Color = Color.DarkGray;
			axis_X.MajorGrid.Pattern = LinePattern.Dot;
			axis_X.LabelsFont = new Font(new FontFamily("Arial"), 9.5F, FontStyle.Regular);
			axis_X.ScrollMode = XAxisScrollMode.None;

			//这个属性可以解决y坐标轴放大问题
			lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = YAxesLayout.Stacked;

			//Y轴
			AxisY axis_Y_U = new AxisY(lightningChartUltimate1.ViewXY);
			axis_Y_U.Title.Text = "U(V)";
			axis_Y_U.Title.Font = new Font(new FontFamily("Times"), 10F, FontStyle.Bold);
			axis_Y_U.Title.Shadow.Style = TextShadowStyle.Off;

			axis_Y_U.Title.Color = Color.Black;
			axis_Y_U.LabelsColor = Color.Black;
			axis_Y_U.MajorGrid.Color = Color.DarkGray;
			axis_Y_U.MajorGrid.Pattern = LinePattern.Dot;
			axis_Y_U.LabelsFont = new Font(new FontFamily("Arial"), 9.5F, FontStyle.Regular);
			lightningChartUltimate1.ViewXY.YAxes.Add(axis_Y_U);

			AxisY axis_Y_I = new AxisY(lightningChartUltimate1.ViewXY);
			axis_Y_I.Title.Text = "I(A)";
			axis_Y_I.Title.Font = new Font(new FontFamily("Times"), 10F, FontStyle.Bold);
			axis_Y_I.Title.Shadow.Style = TextShadowStyle.Off;

			axis_Y_I.Title.Color = Color.Black;
			axis_Y_I.LabelsColor = Color.Black;
			axis_Y_I.MajorGrid.Color = Color.DarkGray;
			axis_Y_I.MajorGrid.Pattern = LinePattern.Dot;
			axis_Y_I.LabelsFont = new Font(new FontFamily("Arial"), 9.5F, FontStyle.Regular);
			lightningChartUltimate1.ViewXY.YAxes.Add(axis_Y_I);

			// 添加坐标轴说明
			if (lightningChartUltimate1.ViewXY.Annotations.Count == 1)
			{
				// The annotation is created only when exactly one annotation already exists, so
				// repeated redraws do not add more; it is placed in screen coordinates with a
				// 40-unit vertical offset.
				AnnotationXY annotationXY = new AnnotationXY(this.lightningChartUltimate1.ViewXY,
					this.lightningChartUltimate1.ViewXY.XAxes[0], this.lightningChartUltimate1.ViewXY.YAxes[1]);

				//这行代码会把y轴的说明的值改为绝对坐标值
				annotationXY.LocationCoordinateSystem = CoordinateSystem.ScreenCoordinates;

				annotationXY.Style = AnnotationStyle.None;
				annotationXY.BorderLineStyle.Color = Color.DarkGray;
				annotationXY.BorderLineStyle.Width = 1;
				annotationXY.BorderVisible = false;
				annotationXY.MouseInteraction = false;
				annotationXY.Visible = true;
				annotationXY.LocationRelativeOffset = new PointFloatXY(0F, 40F);
				annotationXY.Fill.Color = Color.White;

				annotationXY.Fill.GradientColor = lightningChartUltimate1.ViewXY.GraphBackground.Color;

				annotationXY.KeepVisible = true;
				lightningChartUltimate1.ViewXY.Annotations.Add(annotationXY);
			}


			double start_time = 0;
			double sampling_frequency = 256.0;
			double s = 1;
			if (Math.Round(fFnom) == 50)
			{
				s = 100;
			}
			else if (Math.Round(fFnom) == 60)
			{
				s = 120;
			}
			// The 256.0 start value is always replaced: 100 for a 50 Hz nominal, 120 for 60 Hz,
			// otherwise 1. For example, fFnom 49.8 rounds to 50, giving 100 values per second, or
			// two per nominal cycle.
			sampling_frequency = s;

			Color[] colorChl = new Color[] { Form_main.colorLine[0], Form_main.colorLine[1], Form_main.colorLine[2] };
			for (int i = 0; i < 3; i++)
			{
				// Channels marked absent in bChlExit get no series at all.
				if (bChlExit[i] == false)
					continue;

				float[] frms = new float[1];
				float[] frms1 = new float[1];
				if (n == 1)
				{
					// Rows are interleaved per channel: row 2*i holds voltage and row 2*i+1 holds
					// current. For i = 1 these are rows 2 and 3. All channels share the timestamp
					// of rms[0,0].
					start_time = axis_X.DateTimeToAxisValue(listEventTrend[nIndexEvent].rms[0, 0].dt);
					frms = new float[listEventTrend[nIndexEvent].rms_nEveryCHl];
					for (int j = 0; j < listEventTrend[nIndexEvent].rms_nEveryCHl; j++)
					{
						frms[j] = listEventTrend[nIndexEvent].rms[2 * i, j].value;
					}

					frms1 = new float[listEventTrend[nIndexEvent].rms_nEveryCHl];
					for (int j = 0; j < listEventTrend[nIndexEvent].rms_nEveryCHl; j++)
					{
						frms1[j] = listEventTrend[nIndexEvent].rms[2 * i + 1, j].value;
					}
				}
				else if (n == 2)
				{
					// Same layout as the rms branch, but taken from the second record set and its
					// own per-channel count.
					start_time = axis_X.DateTimeToAxisValue(listEventTrend[nIndexEvent].rms2[0, 0].dt);
					frms = new float[listEventTrend[nIndexEvent].rms2_nEveryCHl];
					for (int j = 0; j < listEventTrend[nIndexEvent].rms2_nEveryCHl; j++)
					{
						frms[j] = listEventTrend[nIndexEvent].rms2[2 * i, j].value;
					}

					frms1 = new float[listEventTrend[nIndexEvent].rms2_nEveryCHl];
					for (int j = 0; j < listEventTrend[nIndexEvent].rms2_nEveryCHl; j++)
					{
						frms1[j] = listEventTrend[nIndexEvent].rms2[2 * i + 1, j].value;
					}
				}

				// U
				SampleDataSeries seriesSample_U = new SampleDataSeries(lightningChartUltimate1.ViewXY, axis_X, axis_Y_U);
				seriesSample_U.PointsVisible = false;
				seriesSample_U.LineStyle.Color = colorChl[i];
				seriesSample_U.LineStyle.Width = 2F;
				seriesSample_U.Title.Visible = false;
				seriesSample_U.Title.Text = "U_L" + (i + 1).ToString();
				seriesSample_U.Title.Color = seriesSample_U.LineStyle.Color;
				seriesSample_U.ShowInLegendBox = true;
				seriesSample_U.MouseInteraction = false;
				seriesSample_U.MouseHighlight = MouseOverHighlight.LineColorInvert;
				// Keeps each trace inside its own stacked axis segment instead of spilling into
				// the other axis's area.
				seriesSample_U.LimitYToStackSegment = true;
				seriesSample_U.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				seriesSample_U.SamplesSingle = frms;
				// Sample k is placed k / sampling_frequency axis units after start_time; at 100
				// per second, sample 10 falls 0.1 after the start.
				seriesSample_U.FirstSampleTimeStamp = start_time;
				seriesSample_U.SamplingFrequency = sampling_frequency;
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(seriesSample_U);

				// I
				SampleDataSeries seriesSample_I = new SampleDataSeries(lightningChartUltimate1.ViewXY, axis_X, axis_Y_I);
				seriesSample_I.PointsVisible = false;
				seriesSample_I.LineStyle.Color = colorChl[i];
				seriesSample_I.LineStyle.Width = 2F;
				seriesSample_I.Title.Visible = false;
				seriesSample_I.Title.Text = "I_L" + (i + 1).ToString();
				seriesSample_I.Title.Color = seriesSample_I.LineStyle.Color;
				seriesSample_I.ShowInLegendBox = true;
				seriesSample_I.MouseInteraction = false;
				seriesSample_I.MouseHighlight = MouseOverHighlight.LineColorInvert;
				seriesSample_I.LimitYToStackSegment = true;
				seriesSample_I.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				seriesSample_I.SamplesSingle = frms1;
				seriesSample_I.FirstSampleTimeStamp = start_time;
				seriesSample_I.SamplingFrequency = sampling_frequency;
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(seriesSample_I);
			}
			// ZoomToFit runs before EndUpdate so the axis ranges already match the new data when
			// pCenter is computed below.
			lightningChartUltimate1.ViewXY.ZoomToFit();
			lightningChartUltimate1.EndUpdate();

			// pCenter gets the screen position of the midpoints of the X range and the first Y
			// axis range; for example, a range of 10 to 20 gives value 15, which is then converted
			// to a coordinate.
			pCenter.X = (int)lightningChartUltimate1.ViewXY.XAxes[0].ValueToCoord((lightningChartUltimate1.ViewXY.XAxes[0].Maximum - lightningChartUltimate1.ViewXY.XAxes[0].Minimum) / 2 + lightningChartUltimate1.ViewXY.XAxes[0].Minimum, true);
			pCenter.Y = (int)lightningChartUltimate1.ViewXY.YAxes[0].ValueToCoord((lightningChartUltimate1.ViewXY.YAxes[0].Maximum - lightningChartUltimate1.ViewXY.YAxes[0].Minimum) / 2 + lightningChartUltimate1.ViewXY.YAxes[0].Minimum, true);
		}

		/// <summary>
		/// Steps to the next event and always shows record set 1; buttonX2 is enabled only when the
		/// event has second-set data (rms_len2 nonzero).
		/// </summary>
		private void buttonNext_Click(object sender, EventArgs e)
		{
			buttonPrevious.Enabled = true;
			nIndexEvent++;
			if (nIndexEvent == listEventTrend.Count - 1)
				buttonNext.Enabled = false;

			if (listEventTrend[nIndexEvent].rms_len2 == 0)
			{
				buttonX1.Enabled = false;
				buttonX2.Enabled = false;
			}
			else
			{
				buttonX1.Enabled = false;
				buttonX2.Enabled = true;
			}
			DrawEventTrend(1);
		}

		/// <summary>
		/// Mirrors buttonNext_Click: it steps back and disables Previous at index 0.
		/// </summary>
		private void buttonPrevious_Click(object sender, EventArgs e)
		{
			nIndexEvent--;
			buttonNext.Enabled = true;
			if (nIndexEvent == 0)
				buttonPrevious.Enabled = false;

			if (listEventTrend[nIndexEvent].rms_len2 == 0)
			{
				buttonX1.Enabled = false;
				buttonX2.Enabled = false;
			}
			else
			{
				buttonX1.Enabled = false;
				buttonX2.Enabled = true;
			}
			DrawEventTrend(1);
		}

		/// <summary>
		/// buttonX1 and buttonX2 act as a toggle: the button for the set on screen is disabled.
		/// </summary>
		private void buttonX1_Click(object sender, EventArgs e)
		{
			buttonX1.Enabled = false;
			buttonX2.Enabled = true;
			DrawEventTrend(1);
		}

		private void buttonX2_Click(object sender, EventArgs e)
		{
			buttonX1.Enabled = true;
			buttonX2.Enabled = false;
			DrawEventTrend(2);
		}

		#endregion

		#region 瞬态波形数据
		/// <summary>
		/// Next transient; this button is disabled on reaching the last index of listWaveTransient.
		/// </summary>
		private void buttonX5_Click(object sender, EventArgs e)
		{
			buttonX6.Enabled = true;
			nIndexWave++;
			if (nIndexWave == listWaveTransient.Count - 1)
				buttonX5.Enabled = false;

			TransientChoose(nIndexWave);
		}

		/// <summary>
		/// Previous transient; this button is disabled at index 0.
		/// </summary>
		private void buttonX6_Click(object sender, EventArgs e)
		{
			buttonX5.Enabled = true;
			nIndexWave--;
			if (nIndexWave == 0)
				buttonX6.Enabled = false;

			TransientChoose(nIndexWave);
		}
		#endregion

		#region 事件波形数据
		/// <summary>
		/// Next event waveform, bounded by listEventWave the same way as the transient buttons.
		/// </summary>
		private void buttonX3_Click(object sender, EventArgs e)
		{
			buttonX4.Enabled = true;
			nIndexEventWave++;
			if (nIndexEventWave == listEventWave.Count - 1)
				buttonX3.Enabled = false;

			EventWaveChoose(nIndexEventWave);
		}

		private void buttonX4_Click(object sender, EventArgs e)
		{
			buttonX3.Enabled = true;
			nIndexEventWave--;
			if (nIndexEventWave == 0)
				buttonX4.Enabled = false;

			EventWaveChoose(nIndexEventWave);
		}
		#endregion

		#region 信号数据
		/// <summary>
		/// 切换到信号显示界面后，显示当前选择的信号
		/// </summary>
		private void Signaling_TabItemChanged()
		{
			// Moves the single chart control into the signal panel.
			lightningChartUltimate1.Parent = panelEx15;
			// With no selection, the first entry is selected; SignalChoose is called directly only
			// when a selection already exists.
			if (comboBoxEx_Signal.SelectedIndex == -1)
			{
				comboBoxEx_Signal.SelectedIndex = 0;
			}
			else
			{
				SignalChoose();
			}
		}

		/// <summary>
		/// 信号
		/// </summary>
		private void SignalChoose()
		{
			// The selected item's text is passed as the parameter to read.
			string n = comboBoxEx_Signal.SelectedItem.ToString();		//当前参数

			// The phase comes from the first checked box in the order 79, 78, 80, 81; with none
			// checked it stays 0.
			int nPhase = 0;
			if (checkBoxX79.Checked == true)
				nPhase = 0;
			else if (checkBoxX78.Checked == true)
				nPhase = 1;
			else if (checkBoxX80.Checked == true)
				nPhase = 2;
			else if (checkBoxX81.Checked == true)
				nPhase = 3;

			// Each checkbox adds its own bit: 75 adds 0x100, 76 adds 0x10 and 77 adds 0x1; with 75
			// and 77 checked, nFlag is 257.
			uint nFlag = 0;
			if (checkBoxX75.Checked == true)
				nFlag += 256;
			if (checkBoxX76.Checked == true)
				nFlag += 16;
			if (checkBoxX77.Checked == true)
				nFlag += 1;

			// FileMode.Open throws if Common.pqa2 is missing; the using block closes the stream
			// after DealSignalData returns.
			string strFilePath = strFolderPath + "\\Common.pqa2";
			using (FileStream fs = new FileStream(strFilePath, FileMode.Open, FileAccess.Read))
			{
				DealSignalData(fs, n, nPhase, nFlag);
			}
		}
		#endregion
	}
}
