/*
 * Reads frequency records out of an open measurement file and plots them as up to three line
 * series on the form's chart. Each entry in the parent form's frequency index gives a record's
 * type code and byte offset; the method seeks there and reads a millisecond timestamp and a float.
 * Depending on the type code, the pair goes into an average, min or max list. It then sizes the X
 * axis from the collected times and the Y axis from the series chosen in `flagMinMax`, and adds
 * one sample series per chosen bit. The whole chart is rebuilt on every call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;

namespace PQA {
	public partial class Form_report : Form {
		#region  frequency
		/// <summary>
		/// `strItem` chooses which set of type codes is accepted, and `flagMinMax` is read as three
		/// hex digits (0x100, 0x010, 0x001), each switching one series on. The stream is left
		/// positioned after the last record read.
		/// </summary>
		private void DealFreq(FileStream aFile, string strItem, uint flagMinMax) {
			uint dataType;

			List<DateTime> listTime_sAverage = new List<DateTime>();
			List<DateTime> listTime_sMin = new List<DateTime>();
			List<DateTime> listTime_sMax = new List<DateTime>();

			List<float> listfAverage = new List<float>();
			List<float> listfMin = new List<float>();
			List<float> listfMax = new List<float>();

			// Records are visited in index order, so each list keeps that order. The X range and
			// sample spacing below rely on the first and last entries being the earliest and
			// latest times.
			for (int i = 0; i < this.frm_pqa2Folder.listDS_Freq.Count; ++i) {
				// The epoch is rebuilt on each pass because the timestamp is added onto it.
				DateTime dateTime = new DateTime(1970, 1, 1);
				dataType = this.frm_pqa2Folder.listDS_Freq[i].byType;
				// Every record's payload starts 12 bytes past its indexed offset. The 8-byte time
				// and the 4-byte value are read from there in sequence.
				aFile.Seek(this.frm_pqa2Folder.listDS_Freq[i].byCurrent, SeekOrigin.Begin);
				aFile.Seek(12L, SeekOrigin.Current);
				byte[] bufValue = new byte[4];
				byte[] bufTime = new byte[8];

				// Any other `strItem` reads nothing, so all lists stay empty and the chart is
				// hidden below.
				if (strItem == "Frequency(10s)") {
					// Only the listed type codes are kept; an index entry with any other code is
					// skipped without reading.
					if (dataType == 2701131816u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						// `dateTime` has unspecified kind, so `ToLocalTime` treats it as UTC and
						// applies the machine's zone. With a zone set in the main form, that fixed
						// hour offset is added instead.
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sAverage.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfAverage.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2701131875u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMin.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfMin.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2701131939u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMax.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfMax.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909032u) {
						// This set of codes carries two 4-byte fields after the time. The buffer
						// is overwritten, so only the second field is stored.
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sAverage.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfAverage.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909091u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMin.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfMin.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909155u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMax.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfMax.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					}
				} else if (strItem == "Frequency") {
					// For "Frequency" the same three-way routing and the one- or two-field layouts
					// apply, with a different set of type codes.
					if (dataType == 2701131817u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sAverage.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfAverage.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2701131876u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMin.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfMin.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2701131940u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMax.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						listfMax.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909033u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sAverage.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfAverage.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909092u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMin.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfMin.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					} else if (dataType == 2717909156u) {
						aFile.Read(bufTime, 0, 8);
						long lMilliseconds = BitConverter.ToInt64(bufTime, 0);
						dateTime = dateTime.AddMilliseconds(lMilliseconds);
						if (!Form_main.bSetTimezone) {
							dateTime = dateTime.ToLocalTime();
						} else {
							dateTime = dateTime.AddHours(Form_main.dTimeZone);
						}

						listTime_sMax.Add(dateTime);
						aFile.Read(bufValue, 0, 4);
						aFile.Read(bufValue, 0, 4);
						listfMax.Add(float.Parse(BitConverter.ToSingle(bufValue, 0).ToString()));
					}
				}
			}
			// The chart is shown only when at least one average sample exists; min or max samples
			// alone are not plotted.
			if(listfAverage.Count == 0) {
				this.lightningChartUltimate1.Visible = false;
				return;
			}

			this.lightningChartUltimate1.Visible = true;

			// `BeginUpdate` and `EndUpdate` bracket all axis and series changes so the chart
			// redraws once at the end.
			lightningChartUltimate1.BeginUpdate();

			// Clearing Y axes and sample series keeps repeated calls from stacking old axes and
			// lines. The X axis at index 0 is reused rather than recreated.
			lightningChartUltimate1.ViewXY.YAxes.Clear();
			lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();

			lightningChartUltimate1.Title.Text = "";

			// add X axis
			AxisX xaxis;
			// When no min samples were read, the average timestamps are used for the X axis and
			// for every series start time. The list is shared by reference, not copied.
			if (listTime_sMin.Count == 0) {
				listTime_sMin = listTime_sAverage;
			}
			int iCount0 = listTime_sMin.Count();
			xaxis = lightningChartUltimate1.ViewXY.XAxes[0];
			xaxis.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
			xaxis.AutoFormatLabels = false;
			xaxis.LabelsTimeFormat = "yyyy/MM/dd\nHH:mm:ss";
			// Axis values are counted from this origin year, so it is taken from the first
			// timestamp.
			xaxis.DateOriginYear = listTime_sMin[0].Year;
			xaxis.Title.Visible = false;
			xaxis.LabelsColor = Color.Black;
			xaxis.MajorGrid.Color = Color.DarkGray;
			xaxis.MajorGrid.Pattern = LinePattern.Dot;
			xaxis.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);
			// The X range runs exactly from the first to the last timestamp, with no padding or
			// scrolling.
			xaxis.Maximum = xaxis.DateTimeToAxisValue(listTime_sMin[iCount0 - 1]);
			xaxis.Minimum = xaxis.DateTimeToAxisValue(listTime_sMin[0]);
			xaxis.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;


			// Add Y Axis
			AxisY axisY = new AxisY(lightningChartUltimate1.ViewXY);
			axisY.Title.Text = "Freq(Hz)";
			axisY.Title.Font = new Font(new FontFamily("Times"), 10f, FontStyle.Bold);
			axisY.Title.Shadow.Style = TextShadowStyle.Off;
			axisY.Title.Color = Color.Black;
			axisY.LabelsColor = Color.Black;
			axisY.MajorGrid.Color = Color.DarkGray;
			axisY.MajorGrid.Pattern = LinePattern.Dot;
			axisY.LabelsFont = new Font(new FontFamily("Arial"), 9.5f, FontStyle.Regular);

			// y value range
			float fAll_max_y3 = (float)listfAverage.Max();
			// `DefaultIfEmpty` substitutes the average's extreme for an empty min or max list.
			// That keeps `Max` and `Min` from throwing when only averages were read.
			float fAll_max_y1 = (float)listfMin.DefaultIfEmpty(fAll_max_y3).Max();
			float fAll_max_y2 = (float)listfMax.DefaultIfEmpty(fAll_max_y3).Max();

			float fAll_min_y3 = (float)listfAverage.Min();
			float fAll_min_y1 = (float)listfMin.DefaultIfEmpty(fAll_min_y3).Min();
			float fAll_min_y2 = (float)listfMax.DefaultIfEmpty(fAll_min_y3).Min();

			float axisYMax = 0;
			float axisYMin = 0;

			// Combinations are tested from three bits down to one, so the first match wins. y1
			// comes from `listfMin` (bit 0x100), y2 from `listfMax` (0x010), y3 from the averages
			// (0x001). With no bit set the range stays 0 to 0.
			if ((flagMinMax & 0x111) == 0x111) {
				axisYMax = Math.Max(Math.Max(fAll_max_y1, fAll_max_y2), fAll_max_y3);
				axisYMin = Math.Min(Math.Min(fAll_min_y1, fAll_min_y2), fAll_min_y3);
			} else if ((flagMinMax & 0x110) == 0x110) {
				axisYMax = Math.Max(fAll_max_y1, fAll_max_y2);
				axisYMin = Math.Min(fAll_min_y1, fAll_min_y2);
			} else if ((flagMinMax & 0x101) == 0x101) {
				axisYMax = Math.Max(fAll_max_y1, fAll_max_y3);
				axisYMin = Math.Min(fAll_min_y1, fAll_min_y3);
			} else if ((flagMinMax & 0x011) == 0x011) {
				axisYMax = Math.Max(fAll_max_y2, fAll_max_y3);
				axisYMin = Math.Min(fAll_min_y2, fAll_min_y3);
			} else if ((flagMinMax & 0x100) == 0x100) {
				axisYMax = fAll_max_y1;
				axisYMin = fAll_min_y1;
			} else if ((flagMinMax & 0x010) == 0x010) {
				axisYMax = fAll_max_y2;
				axisYMin = fAll_min_y2;
			} else if ((flagMinMax & 0x001) == 0x001) {
				axisYMax = fAll_max_y3;
				axisYMin = fAll_min_y3;
			}


			// A zero range, for example when no bit is set, gets a fixed ±0.1 window so the axis
			// has nonzero height.
			if (axisYMin == 0 && axisYMax == 0) {
				axisY.SetRange(-0.1, 0.1);
			} else if (Math.Abs(axisYMax - axisYMin) < Math.Abs((axisYMax + axisYMin) / 2) * 0.05) {
				axisY.SetRange(axisYMin - Math.Max(Math.Abs(axisYMax), Math.Abs(axisYMin)) * 0.1, axisYMax + Math.Max(Math.Abs(axisYMax), Math.Abs(axisYMin)) * 0.1);
			} else {
				// Otherwise half the spread is added on each side. For example, min 0 and max 10
				// give an axis from -5 to 15.
				axisY.SetRange(axisYMin - (axisYMax - axisYMin) / 2, axisYMax + (axisYMax - axisYMin) / 2);
			}

			lightningChartUltimate1.ViewXY.YAxes.Add(axisY);

			// sample serial
			if ((flagMinMax & 0x100) == 0x100) {
				// Bit 0x100 plots `listfMin` in red under the title "Max", matching y1 in the
				// range selection above.
				SampleDataSeries sampleDataSeries = new SampleDataSeries(lightningChartUltimate1.ViewXY, xaxis, axisY);
				sampleDataSeries.PointsVisible = false;
				sampleDataSeries.LineStyle.Color = Color.Red;
				sampleDataSeries.LineStyle.Width = 2;
				sampleDataSeries.Title.Visible = false;
				sampleDataSeries.Title.Text = "Max";
				sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
				sampleDataSeries.ShowInLegendBox = true;
				sampleDataSeries.MouseInteraction = false;
				sampleDataSeries.MouseHighlight = MouseOverHighlight.SeriesFadeOthers;
				sampleDataSeries.LimitYToStackSegment = true;
				sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				sampleDataSeries.SamplesSingle = listfMin.ToArray<float>();
				// Every series starts at the same first timestamp and assumes even spacing taken
				// from the first two times only. A 10 s gap gives 1/10 = 0.1 samples per second.
				// Later uneven gaps are not reflected.
				sampleDataSeries.FirstSampleTimeStamp = xaxis.DateTimeToAxisValue(listTime_sMin[0]);
				// With a single timestamp the interval cannot be measured, so the sampling
				// frequency is not set.
				if (listTime_sMin.Count > 1) {
					sampleDataSeries.SamplingFrequency = 1 / (listTime_sMin[1] - listTime_sMin[0]).TotalSeconds;
				}
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
			}

			// Bit 0x001 plots the averages in green; this list is known to be non-empty here.
			if ((flagMinMax & 0x001) == 0x001) {
				SampleDataSeries sampleDataSeries = new SampleDataSeries(lightningChartUltimate1.ViewXY, xaxis, axisY);
				sampleDataSeries.PointsVisible = false;
				sampleDataSeries.LineStyle.Color = Color.Green;
				sampleDataSeries.LineStyle.Width = 2;
				sampleDataSeries.Title.Visible = false;
				sampleDataSeries.Title.Text = "Avg";
				sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
				sampleDataSeries.ShowInLegendBox = true;
				sampleDataSeries.MouseInteraction = false;
				sampleDataSeries.MouseHighlight = MouseOverHighlight.SeriesFadeOthers;
				sampleDataSeries.LimitYToStackSegment = true;
				sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
				sampleDataSeries.SamplesSingle = listfAverage.ToArray<float>();
				sampleDataSeries.FirstSampleTimeStamp = xaxis.DateTimeToAxisValue(listTime_sMin[0]);
				if (listTime_sMin.Count > 1) {
					sampleDataSeries.SamplingFrequency = 1 / (listTime_sMin[1] - listTime_sMin[0]).TotalSeconds;
				}
				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
			}

			// Bit 0x010 plots `listfMax` in blue under the title "Min", matching y2 in the range
			// selection.
			if ((flagMinMax & 0x010) == 0x010) {
				SampleDataSeries sampleDataSeries = new SampleDataSeries(lightningChartUltimate1.ViewXY, xaxis, axisY);
				sampleDataSeries.PointsVisible = false;
				sampleDataSeries.LineStyle.Color = Color.Blue;
				sampleDataSeries.LineStyle.Width = 2;
				sampleDataSeries.Title.Visible = false;
				sampleDataSeries.Title.Text = "Min";
				sampleDataSeries.Title.Color = sampleDataSeries.LineStyle.Color;
				sampleDataSeries.ShowInLegendBox = true;
				sampleDataSeries.MouseInteraction = false;
				sampleDataSeries.MouseHighlight = MouseOverHighlight.SeriesFadeOthers;
				sampleDataSeries.LimitYToStackSegment = true;
				sampleDataSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;

				// This array may be empty if no records of this kind were read, even when the bit
				// is set.
				sampleDataSeries.SamplesSingle = listfMax.ToArray<float>();
				sampleDataSeries.FirstSampleTimeStamp = xaxis.DateTimeToAxisValue(listTime_sMin[0]);
				if (listTime_sMin.Count > 1) {
					sampleDataSeries.SamplingFrequency = 1 / (listTime_sMin[1] - listTime_sMin[0]).TotalSeconds;
				}

				lightningChartUltimate1.ViewXY.SampleDataSeries.Add(sampleDataSeries);
			}

			// Closes the update begun above; an early exit between the two calls would leave the
			// chart in update mode.
			lightningChartUltimate1.EndUpdate();
		}
		#endregion
	}
}
