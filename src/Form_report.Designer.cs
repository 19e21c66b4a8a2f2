using System;
using System.Linq;

namespace PQA
{
    public partial class Form_report : System.Windows.Forms.Form
    {
        #region 승인
        private void CreateBmp(int nItem, int nType)
        {
            string sType = "";
            string reportName = "";
            if(nType == 1)
            {
                sType = "L1";
                if (chlLen == 3)
                {
                
                    reportName = "L12";
                }
                else
                {
                    reportName = "L1";
                }
            }
            else if (nType == 2)
            {
                sType = "L2";
                if (chlLen == 3)
                {
                    reportName = "L23";
                }
                else
                {
                    reportName = "L2";
                }
            }
            else if (nType == 3)
            {
                sType = "L3";
                if (chlLen == 3)
                {
                    reportName = "L31";
                }
                else
                {
                    reportName = "L3";
                }
            }
            else if (nType == 4)
            {
                sType = " N";
                reportName = "N";
            }
            else if (nType == 5)
            {
                sType = "ALL";
                reportName = "ALL";
            }

            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);
            if (!di.Exists) return;
            foreach (System.IO.FileSystemInfo fsi in di.GetFileSystemInfos())
            {
                System.IO.FileInfo fi = fsi as System.IO.FileInfo;
                if (fi == null) return;
                string fileName = fi.Name;
                if (fileName.Substring(0, fileName.Length - 4) == log_items[nItem]
                    || ((log_items[nItem].Length == 1) && (fileName.Substring(0, 1) == log_items[nItem]) && (fileName.Contains(sType)))
                    || ((log_items[nItem].Length != 1) && (fileName.Contains(log_items[nItem]) && (fileName.Contains(sType)))))
                {
                
                    lightningChartUltimate1.Visible = true;

                    lightningChartUltimate1.BeginUpdate();
                    // CLEAR PREVIOUS DATA
                    lightningChartUltimate1.ViewXY.YAxes.Clear();
                    lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
                    lightningChartUltimate1.ViewXY.PointLineSeries.Clear();


                    // SET CHART TITLE                    
                    lightningChartUltimate1.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
                    lightningChartUltimate1.Title.Text = "";

                    if (fileName.Contains(sType))
                    {
                        if (fileName[0] == 'V')
                            lightningChartUltimate1.Title.Text = reportName;
                        else 
                            lightningChartUltimate1.Title.Text = sType;
                        
                    }
                    


                    // SET AXIS FOR TIME MONITORING

                    Arction.WinForms.Charting.Axes.AxisX xAxisTime;
                    double startTick;
                    double endTick;


                    xAxisTime = lightningChartUltimate1.ViewXY.XAxes[0]; // MONITOR TIME AXIS
                    xAxisTime.ValueType = Arction.WinForms.Charting.AxisValueType.DateTime;
                    xAxisTime.AutoFormatLabels = false;
                    xAxisTime.LabelsTimeFormat = ("yyyy/MM/dd\nHH:mm:ss");
                    xAxisTime.Title.Visible = false;


                    // CHANGE AXIS STYLE
                    xAxisTime.LabelsColor = System.Drawing.Color.Black;

                    xAxisTime.MajorGrid.Color = System.Drawing.Color.DarkGray;


                    xAxisTime.MajorGrid.Pattern = (Arction.WinForms.Charting.LinePattern)0xf0f0f0f;


                    xAxisTime.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);

                    lightningChartUltimate1.ViewXY.AxisLayout.YAxesLayout = Arction.WinForms.Charting.YAxesLayout.Stacked;


                    Arction.WinForms.Charting.Axes.AxisY yAxis = new Arction.WinForms.Charting.Axes.AxisY(lightningChartUltimate1.ViewXY);

                    yAxis.Title.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Times"), 10, System.Drawing.FontStyle.Bold);
                    yAxis.Title.Shadow.Style = Arction.WinForms.Charting.TextShadowStyle.Off;
                    yAxis.Title.Color = System.Drawing.Color.Black;
                    yAxis.LabelsColor = System.Drawing.Color.Black;

                    yAxis.MajorGrid.Color = System.Drawing.Color.DarkGray;

                    yAxis.MajorGrid.Pattern = (Arction.WinForms.Charting.LinePattern)0xf0f0f0f;

                    yAxis.LabelsFont = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.5f, System.Drawing.FontStyle.Regular);


                    yAxis.Minimum = 0;
                    yAxis.Maximum = 1;

                    lightningChartUltimate1.ViewXY.YAxes.Add(yAxis);                    


                    string[] sTitleSplit = fileName.Split(' ');
                    yAxis.Title.Text = sTitleSplit[0];
                    if (yAxis.Title.Text.Contains("VRMS"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VRMS", "Urms");
                    }
                    else if (yAxis.Title.Text.Contains("VCF"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VCF", "UCF");
                    }
                    else if (yAxis.Title.Text.Contains("VDC"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VDC", "UDC");
                    }
                    else if (yAxis.Title.Text.Contains("VPK"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VPK", "Upk");
                    }
                    else if (yAxis.Title.Text.Contains("VTHD"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VTHD", "UTHD");
                    }
                    else if (yAxis.Title.Text.Contains("VNEG"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VNEG", "Uneg");
                    }
                    else if (yAxis.Title.Text.Contains("INEG"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("INEG", "Ineg");
                    }
                    else if (yAxis.Title.Text.Contains("VZERO"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("VZERO", "Uzero");
                    }
                    else if (yAxis.Title.Text.Contains("IZERO"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("IZERO", "Izero");
                    }
                    else if (yAxis.Title.Text.Contains("IRMS"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("IRMS", "Irms");
                    }
                    else if (yAxis.Title.Text.Contains("FREQ"))
                    {
                        yAxis.Title.Text = yAxis.Title.Text.Replace("FREQ", "Freq(Hz)");
                    }

                    System.Collections.Generic.List<DateTime> chartTime;
                    System.Collections.Generic.List<float>[] chartValue = new System.Collections.Generic.List<float>[3];
                    chartTime = new System.Collections.Generic.List<DateTime>();
                    chartValue[0] = new System.Collections.Generic.List<float>();
                    chartValue[1] = new System.Collections.Generic.List<float>();
                    chartValue[2] = new System.Collections.Generic.List<float>();

                    string Line;
                    string[] spLine;

                    using (System.IO.StreamReader sr = new System.IO.StreamReader(folderPath + fileName))
                    {      
                        while ((Line = sr.ReadLine()) != null)
                        {
                        
                            spLine = Line.Split(',');
                       

                            if (DateTime.Parse(spLine[0]) >= startTime && DateTime.Parse(spLine[0]) <= endTime)
                            {
                                chartTime.Add(DateTime.Parse(spLine[0]));
                            
                                chartValue[0].Add(Convert.ToSingle(spLine[1]));
                                if(!log_items[nItem].Contains("Energy") && !b2300)
                                {
                                    chartValue[1].Add(Convert.ToSingle(spLine[2]));
                                    chartValue[2].Add(Convert.ToSingle(spLine[3]));

                                }
                            
                            }
                        
                        }
                    }
                    if (chartTime.Count == 0)
                    {
                        lightningChartUltimate1.EndUpdate();
                        return;
                    }
                    xAxisTime.DateOriginYear = chartTime[0].Year;
                    endTick = xAxisTime.DateTimeToAxisValue(chartTime[chartTime.Count - 1]);
                    startTick = xAxisTime.DateTimeToAxisValue(chartTime[0]);


                    xAxisTime.ScrollMode = Arction.WinForms.Charting.XAxisScrollMode.None;

                     
                    
                    float max = 0;
                    float min = 0;

                    if(!b2300 && !log_items[nItem].Contains("Energy"))
                    {
                        float max1 = chartValue[0].Max();
                        float max3 = chartValue[1].Max();
                        float max4 = chartValue[2].Max();
                        float min1 = chartValue[0].Min();
                        float min3 = chartValue[1].Min();
                        float min4 = chartValue[2].Min();

                        max = Math.Max(Math.Max(max1, max3), max4);
                        min = Math.Min(Math.Min(min1, min3), min4);
                      


                    }
                    else
                    {
                        max = chartValue[0].Max();
                        min = chartValue[0].Min();
                    }
                 



                    if (min == 0 && max == 0)
                    {
                        yAxis.SetRange(-0.1, 0.1);
                
                    }
                    else if (Math.Abs(max - min) < Math.Abs((max + min) / 2) * 0.05)
                    {
                        yAxis.SetRange(min - Math.Max(System.Math.Abs(max), System.Math.Abs(min)) * 0.1,
                            max + Math.Max(System.Math.Abs(max), System.Math.Abs(min)) * 0.1);
                    
                    }
                    else
                    {
                        yAxis.SetRange(min - (max - min) / 2f, max + (max - min) / 2f);
                    
                    }


                    Arction.WinForms.Charting.SeriesXY.SampleDataSeries chartSeries;
                    System.Drawing.Color[] chartColor = new System.Drawing.Color[3] { System.Drawing.Color.Green, System.Drawing.Color.Red, System.Drawing.Color.Blue };
                    string[] storeVar = new string[3] { "AVG", "MAX", "MIN" };
                    if (log_items[nItem].Contains("Energy"))
                    {
                        chartSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, xAxisTime, yAxis);
                        chartSeries.PointsVisible = false;
                        chartSeries.LineStyle.Color = System.Drawing.Color.Red;
                        chartSeries.LineStyle.Width = 2f;


                        chartSeries.Title.Visible = false;
                        chartSeries.Title.Text = "Energy";
                        chartSeries.Title.Color = chartSeries.LineStyle.Color;

                        chartSeries.ShowInLegendBox = true;
                        chartSeries.MouseInteraction = false;
                        chartSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Partial;
                        chartSeries.LimitYToStackSegment = true;
                        chartSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                        chartSeries.SamplesSingle = chartValue[0].ToArray();
                        chartSeries.FirstSampleTimeStamp = xAxisTime.DateTimeToAxisValue(chartTime[0]);
                        if (chartValue[0].Count > 1)
                        {
                            chartSeries.SamplingFrequency = 1 / (chartTime[1] - chartTime[0]).TotalSeconds;
                        }
                        lightningChartUltimate1.ViewXY.SampleDataSeries.Add(chartSeries);
                    }
                    else
                    {

                        if (b2300)
                        {
                            chartSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, xAxisTime, yAxis);
                            chartSeries.PointsVisible = false;
                            chartSeries.LineStyle.Color = chartColor[0];
                            chartSeries.LineStyle.Width = 2f;

                            chartSeries.Title.Visible = false;
                            chartSeries.Title.Text = storeVar[0];

                            chartSeries.Title.Color = chartSeries.LineStyle.Color;

                            chartSeries.ShowInLegendBox = true;
                            chartSeries.MouseInteraction = false;
                            chartSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Partial;
                            chartSeries.LimitYToStackSegment = true;
                            chartSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                            chartSeries.SamplesSingle = chartValue[0].ToArray();
                            chartSeries.FirstSampleTimeStamp = xAxisTime.DateTimeToAxisValue(chartTime[0]);
                            if (chartValue[0].Count > 1)
                            {
                                chartSeries.SamplingFrequency = 1 / (chartTime[1] - chartTime[0]).TotalSeconds;
                            }
                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(chartSeries);
                        }
                        else
                        {

                            chartSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, xAxisTime, yAxis);
                            chartSeries.PointsVisible = false;
                            chartSeries.LineStyle.Color = chartColor[1];
                            chartSeries.LineStyle.Width = 2f;

                            chartSeries.Title.Visible = false;
                            chartSeries.Title.Text = storeVar[1];
                            chartSeries.Title.Color = chartSeries.LineStyle.Color;

                            chartSeries.ShowInLegendBox = true;
                            chartSeries.MouseInteraction = false;
                            chartSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Partial;
                            chartSeries.LimitYToStackSegment = true;
                            chartSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                            chartSeries.SamplesSingle = chartValue[1].ToArray();
                            chartSeries.FirstSampleTimeStamp = xAxisTime.DateTimeToAxisValue(chartTime[0]);
                            if (chartValue[1].Count > 1)
                            {
                                chartSeries.SamplingFrequency = 1 / (chartTime[1] - chartTime[0]).TotalSeconds;
                            }
                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(chartSeries); // MAX

                            chartSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, xAxisTime, yAxis);
                            chartSeries.PointsVisible = false;
                            chartSeries.LineStyle.Color = chartColor[2];
                            chartSeries.LineStyle.Width = 2f;

                            chartSeries.Title.Visible = false;
                            chartSeries.Title.Text = storeVar[2];
                            chartSeries.Title.Color = chartSeries.LineStyle.Color;

                            chartSeries.ShowInLegendBox = true;
                            chartSeries.MouseInteraction = false;
                            chartSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Partial;
                            chartSeries.LimitYToStackSegment = true;
                            chartSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                            chartSeries.SamplesSingle = chartValue[2].ToArray();
                            chartSeries.FirstSampleTimeStamp = xAxisTime.DateTimeToAxisValue(chartTime[0]);
                            if (chartValue[2].Count > 1)
                            {
                                chartSeries.SamplingFrequency = 1 / (chartTime[1] - chartTime[0]).TotalSeconds;
                            }
                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(chartSeries); // MIN

                            chartSeries = new Arction.WinForms.Charting.SeriesXY.SampleDataSeries(lightningChartUltimate1.ViewXY, xAxisTime, yAxis);
                            chartSeries.PointsVisible = false;
                            chartSeries.LineStyle.Color = chartColor[0];
                            chartSeries.LineStyle.Width = 2f;

                            chartSeries.Title.Visible = false;
                            chartSeries.Title.Text = storeVar[0];
                            chartSeries.Title.Color = chartSeries.LineStyle.Color;

                            chartSeries.ShowInLegendBox = true;
                            chartSeries.MouseInteraction = false;
                            chartSeries.MouseHighlight = Arction.WinForms.Charting.MouseOverHighlight.Partial;
                            chartSeries.LimitYToStackSegment = true;
                            chartSeries.SampleFormat = Arction.WinForms.Charting.SampleFormat.SingleFloat;
                            chartSeries.SamplesSingle = chartValue[0].ToArray();
                            chartSeries.FirstSampleTimeStamp = xAxisTime.DateTimeToAxisValue(chartTime[0]);
                            if (chartValue[0].Count > 1)
                            {
                                chartSeries.SamplingFrequency = 1 / (chartTime[1] - chartTime[0]).TotalSeconds;
                            }
                            lightningChartUltimate1.ViewXY.SampleDataSeries.Add(chartSeries); // AVG

                        }
                    }

                    xAxisTime.SetRange(startTick, endTick);

                    lightningChartUltimate1.EndUpdate();


                    return;


                }
                


            }

        }
        #endregion
    }
}
