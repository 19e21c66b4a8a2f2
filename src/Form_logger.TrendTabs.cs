/*
 * Drives the four trend tabs (voltage, current, frequency, power) of the logger form, which all
 * share one chart control. Each tab handler moves the chart onto its own panel and, once its combo
 * box has a selection, calls the matching Choose method. A Choose method enables the channel check
 * boxes for which aryLineTop holds a line of the selected quantity and takes the first checked
 * channel. It then packs up to three option check boxes into a numeric flag and builds a CSV file
 * name and a Y-axis title. If that file exists under folderPath, the values go to DealData;
 * otherwise the chart is blanked.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Arction.WinForms.Charting;
using Arction.WinForms.Charting.Axes;
using Arction.WinForms.Charting.SeriesXY;
using Arction.WinForms.Charting.Views.ViewXY;


namespace PQA
{
	public partial class Form_logger : Form
	{
		// 四级子菜单栏目切换处理函数
		private void superTabItem1_changed()
		{
			// The form has one chart, so it is reparented onto this tab's panel on every switch;
			// without this it would stay on whichever panel held it last.
			lightningChartUltimate1.Parent = panelEx1;

			// With no selection the handler only sets index 0 and does not call VoltageChoose
			// itself. VoltageChoose calls SelectedItem.ToString() with no null check, so it needs
			// a selection to exist.
			if ( comboBoxEx1.SelectedIndex == -1 )
			{
				comboBoxEx1.SelectedIndex = 0;
			}
			else
			{
				VoltageChoose();
			}
						
		}

		// 三相电压类型选择并作相应处理
		private void VoltageChoose()
		{
			// Stays empty if no channel box is checked, which yields a file name such as "VCF
			// .csv".
			string sChl = "";
			// Only Enabled is reset here; each box's Checked state carries over from earlier
			// calls, and the channel pick below reads Checked alone.
			checkBoxX1.Enabled = false;
			checkBoxX2.Enabled = false;
			checkBoxX3.Enabled = false;
			checkBoxX4.Enabled = false;

			// Each branch scans the header lines in aryLineTop for the quantity's keyword anywhere
			// in the line. The second space-separated token names the channel, so a matching line
			// needs at least two tokens or the indexing throws.
			if ( comboBoxEx1.SelectedItem.ToString() == promptInfo1 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("VRMS") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						// The tests run L1, L2, L3, then N, so a token containing both L1 and N
						// goes to the L1 box. A later matching line overwrites the text an earlier
						// one set on the same box.
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX1.Enabled = true;
							checkBoxX1.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX2.Enabled = true;
							checkBoxX2.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX3.Enabled = true;
							checkBoxX3.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX4.Enabled = true;
							checkBoxX4.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx1.SelectedItem.ToString() == promptInfo2 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("VCF") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX1.Enabled = true;
							checkBoxX1.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX2.Enabled = true;
							checkBoxX2.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX3.Enabled = true;
							checkBoxX3.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX4.Enabled = true;
							checkBoxX4.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx1.SelectedItem.ToString() == promptInfo6 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("VDC") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX1.Enabled = true;
							checkBoxX1.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX2.Enabled = true;
							checkBoxX2.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX3.Enabled = true;
							checkBoxX3.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX4.Enabled = true;
							checkBoxX4.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if (comboBoxEx1.SelectedItem.ToString()=="Upk")
			{
				// This branch compares the selection against the literal "Upk" rather than a
				// promptInfo field, and searches for "VPK".
				for (int i = 0; i < aryLineTop.Length; i++)
				{
					if (aryLineTop[i].Contains("VPK"))
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if (line_split[1].Contains("L1"))
						{
							checkBoxX1.Enabled = true;
							checkBoxX1.Text = line_split[1];
						}
						else if (line_split[1].Contains("L2"))
						{
							checkBoxX2.Enabled = true;
							checkBoxX2.Text = line_split[1];
						}
						else if (line_split[1].Contains("L3"))
						{
							checkBoxX3.Enabled = true;
							checkBoxX3.Text = line_split[1];
						}
						else if (line_split[1].Contains("N"))
						{
							checkBoxX4.Enabled = true;
							checkBoxX4.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else
			{
			}


			// The first checked box wins in the order L1, L2, L3, N. The neutral box contributes
			// the fixed string "N" rather than its text.
			if ( checkBoxX1.Checked )
			{
				sChl = checkBoxX1.Text;
			}
			else if( checkBoxX2.Checked )
			{
				sChl = checkBoxX2.Text;
			}
			else if( checkBoxX3.Checked )
			{
				sChl = checkBoxX3.Text;
			}
			else if( checkBoxX4.Checked )
			{
				sChl = "N";
			}
			else
			{
			}


			// Packs the option boxes into one value: X5 adds 0x80 << 1 = 256, X6 adds 0x80 >> 3 =
			// 16, and X7 adds 1, so all three checked give 273. X5 and X6 count only while
			// enabled; X7 counts even when disabled.
			UInt32 com = 0;
			if ( checkBoxX5.Enabled )
			{
				if ( checkBoxX5.Checked )
				{
					com += 0x80 << 1;
				}
			}
			if ( checkBoxX6.Enabled )
			{
				if ( checkBoxX6.Checked )
				{
					com += 0x80 >> 3;
				}
			}
			if ( checkBoxX7.Checked )
			{
				com += 1;
			}
			
			string sName = "";
			string sYAxisName = "";
			// The axis title and the file name append the same GetParamUnitChl result, so the
			// label matches the file that is loaded. The log_items entry differs per quantity:
			// index 0 for RMS, 5 for DC and 35 for peak.
			if ( comboBoxEx1.SelectedItem.ToString() == promptInfo1 )
			{
				sYAxisName = "Urms" + GetParamUnitChl(log_items[0], sChl);
				sName = "VRMS" + GetParamUnitChl(log_items[0], sChl) + " " + sChl + ".csv";
			}
			else if ( comboBoxEx1.SelectedItem.ToString() == promptInfo2 )
			{
				// The VCF branch adds no GetParamUnitChl suffix, so a channel token "L1" gives
				// "VCF L1.csv".
				sYAxisName = "UCF";
				sName = "VCF " + sChl + ".csv";
			}
			else if ( comboBoxEx1.SelectedItem.ToString() == promptInfo6 )
			{
				sYAxisName = "UDC" + GetParamUnitChl(log_items[5], sChl);
				sName = "VDC" + GetParamUnitChl(log_items[5], sChl) + " " + sChl + ".csv";
			}
			else if (comboBoxEx1.SelectedItem.ToString()=="Upk")
			{
				sYAxisName = "Upk" + GetParamUnitChl(log_items[35], sChl);
				sName = "VPK" + GetParamUnitChl(log_items[35], sChl) + " " + sChl + ".csv";
			}
			else
			{
			}


			// folderPath and sName are joined by plain concatenation, so folderPath must carry its
			// own trailing separator. A missing file blanks the title, the axis title and the
			// series inside one BeginUpdate/EndUpdate pair, so the chart redraws once.
			if( false == File.Exists(folderPath + sName) )
			{
				lightningChartUltimate1.BeginUpdate();
				lightningChartUltimate1.Title.Text = "";
				lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";
				
				lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();
				
				lightningChartUltimate1.EndUpdate();
			}
			else
			{
				// DealData receives the channel, the axis title, the file name and the flag value
				// built above.
				DealData(sChl, sYAxisName, sName, com);
			}
			
		}

		// 4️级子菜单栏目切换处理函数
		private void superTabItem2_changed()
		{
			// This tab follows the same pattern as the voltage tab: reparent the shared chart
			// first, then select index 0 or rebuild.
			lightningChartUltimate1.Parent = panelEx2;

			if ( comboBoxEx2.SelectedIndex == -1 )
			{
				comboBoxEx2.SelectedIndex = 0;
			}
			else
			{
				CurrentChoose();
			}
			
		}


		// 三相电流类型选择并作相应处理
		private void CurrentChoose()
		{
			// The boxes for L1, L2, L3 and N are X12, X11, X13 and X14, which is not their numeric
			// order.
			string sChl = "";
			checkBoxX12.Enabled = false;
			checkBoxX11.Enabled = false;
			checkBoxX13.Enabled = false;
			checkBoxX14.Enabled = false;

			// Each branch searches for IRMS, ICF, IDC or IPK and fills boxes by the second token,
			// with the same L1, L2, L3, N precedence as the voltage tab.
			if ( comboBoxEx2.SelectedItem.ToString() == promptInfo7 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("IRMS") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX12.Enabled = true;
							checkBoxX12.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX11.Enabled = true;
							checkBoxX11.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX13.Enabled = true;
							checkBoxX13.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX14.Enabled = true;
							checkBoxX14.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx2.SelectedItem.ToString() == promptInfo8 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("ICF") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX12.Enabled = true;
							checkBoxX12.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX11.Enabled = true;
							checkBoxX11.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX13.Enabled = true;
							checkBoxX13.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX14.Enabled = true;
							checkBoxX14.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx2.SelectedItem.ToString() == promptInfo12 )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("IDC") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX12.Enabled = true;
							checkBoxX12.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX11.Enabled = true;
							checkBoxX11.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX13.Enabled = true;
							checkBoxX13.Text = line_split[1];
						}
						else if ( line_split[1].Contains("N") )
						{
							checkBoxX14.Enabled = true;
							checkBoxX14.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if (comboBoxEx2.SelectedItem.ToString()=="Ipk")
			{
				for (int i = 0; i < aryLineTop.Length; i++)
				{
					if (aryLineTop[i].Contains("IPK"))
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if (line_split[1].Contains("L1"))
						{
							checkBoxX12.Enabled = true;
							checkBoxX12.Text = line_split[1];
						}
						else if (line_split[1].Contains("L2"))
						{
							checkBoxX11.Enabled = true;
							checkBoxX11.Text = line_split[1];
						}
						else if (line_split[1].Contains("L3"))
						{
							checkBoxX13.Enabled = true;
							checkBoxX13.Text = line_split[1];
						}
						else if (line_split[1].Contains("N"))
						{
							checkBoxX14.Enabled = true;
							checkBoxX14.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else
			{
			}
			

			// The order is L1 (X12), L2 (X11), L3 (X13), then N. As on the voltage tab, N yields
			// the fixed string "N".
			if ( checkBoxX12.Checked )
			{
				sChl = checkBoxX12.Text;
			}
			else if( checkBoxX11.Checked )
			{
				sChl = checkBoxX11.Text;
			}
			else if( checkBoxX13.Checked )
			{
				sChl = checkBoxX13.Text;
			}
			else if( checkBoxX14.Checked )
			{
				sChl = "N";
			}
			else
			{
			}


			// This uses the same encoding as the voltage tab, with X8 = 256 and X9 = 16 (each only
			// while enabled) and X10 = 1; X8 plus X10 gives 257.
			UInt32 com = 0;
			if ( checkBoxX8.Enabled )
			{
				if ( checkBoxX8.Checked )
				{
					com += 0x80 << 1;
				}
			}
			if ( checkBoxX9.Enabled )
			{
				if ( checkBoxX9.Checked )
				{
					com += 0x80 >> 3;
				}
			}
			if ( checkBoxX10.Checked )
			{
				com += 1;
			}

			string sName = "";
			string sYAxisName = "";
			// The unit suffix comes from log_items index 6 for RMS, 11 for DC and 36 for peak; ICF
			// gets no suffix.
			if ( comboBoxEx2.SelectedItem.ToString() == promptInfo7 )
			{
				sYAxisName = "Irms" + GetParamUnitChl(log_items[6], sChl);
				sName = "IRMS" + GetParamUnitChl(log_items[6], sChl) + " " + sChl + ".csv";
			}
			else if ( comboBoxEx2.SelectedItem.ToString() == promptInfo8 )
			{
				sYAxisName = "ICF";
				sName = "ICF " + sChl + ".csv";
			}
			else if ( comboBoxEx2.SelectedItem.ToString() == promptInfo12 )
			{
				sYAxisName = "IDC" + GetParamUnitChl(log_items[11], sChl);
				sName = "IDC" + GetParamUnitChl(log_items[11], sChl) + " " + sChl + ".csv";
			}
			else if (comboBoxEx2.SelectedItem.ToString()=="Ipk")
			{
				sYAxisName = "Ipk" + GetParamUnitChl(log_items[36], sChl);
				sName = "IPK" + GetParamUnitChl(log_items[36], sChl) + " " + sChl + ".csv";
			}
			else
			{
			}

			
			// A missing file blanks the chart; an existing one is handed to DealData.
			if( false == File.Exists(folderPath + sName) )
			{
				lightningChartUltimate1.BeginUpdate();
				lightningChartUltimate1.Title.Text = "";
				lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";

				lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();

				lightningChartUltimate1.EndUpdate();
			}
			else
			{
				DealData(sChl, sYAxisName, sName, com);
			}
			
		}


		// 四级子菜单栏目切换处理函数
		private void superTabItem3_changed()
		{
			// The frequency tab takes the chart onto panelEx3 and then selects or rebuilds, as the
			// other tabs do.
			lightningChartUltimate1.Parent = panelEx3;

			if ( comboBoxEx3.SelectedIndex == -1 )
			{
				comboBoxEx3.SelectedIndex = 0;
			}
			else
			{
				FreqChoose();
			}
			
		}


		// 频率类型选择并作相应处理
		private void FreqChoose()
		{
			// This uses the same flag packing, from X15 (256), X16 (16) and X17 (1). Frequency has
			// no channel boxes.
			UInt32 com = 0;
			if ( checkBoxX15.Enabled )
			{
				if ( checkBoxX15.Checked )
				{
					com += 0x80 << 1;
				}
			}
			if ( checkBoxX16.Enabled )
			{
				if ( checkBoxX16.Checked )
				{
					com += 0x80 >> 3;
				}
			}
			if ( checkBoxX17.Checked )
			{
				com += 1;
			}

			string sName = "";
			string sYAxisName = "";
			// If promptInfo13 is not the selection, sName stays empty and File.Exists is asked
			// about folderPath itself. File.Exists returns false for a directory, so the chart is
			// blanked.
			if( comboBoxEx3.SelectedItem.ToString() == promptInfo13 )
			{
				sYAxisName = promptInfo13 + "(Hz)";
				sName = "FREQ.csv";
			}
			
			if( false == File.Exists(folderPath + sName) )
			{
				lightningChartUltimate1.BeginUpdate();
				lightningChartUltimate1.Title.Text = "";
				lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";

				lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();

				lightningChartUltimate1.EndUpdate();
			}
			else
			{
				// Frequency passes promptInfo13 as DealData's channel argument, since there is no
				// channel to pick.
				DealData(promptInfo13, sYAxisName, sName, com);
			}
		}


		// 四级子菜单栏目切换处理函数
		private void superTabItem4_changed()
		{
			// The power tab moves the shared chart onto panelEx4 before selecting or rebuilding.
			lightningChartUltimate1.Parent = panelEx4;


			if ( comboBoxEx4.SelectedIndex == -1 )
			{
				comboBoxEx4.SelectedIndex = 0;
			}
			else
			{
				PowerChoose();
			}
			
		}



		// 功率类型选择并作相应处理
		private void PowerChoose()
		{
			// The boxes for L1, L2, L3 and ALL are X22, X21, X23 and X24. The fourth box matches
			// "ALL" here, not "N".
			string sChl = "";
			checkBoxX22.Enabled = false;
			checkBoxX21.Enabled = false;
			checkBoxX23.Enabled = false;
			checkBoxX24.Enabled = false;
			
			if ( comboBoxEx4.SelectedItem.ToString() == promptInfo21 )
			{
                // P, S and Q keep only lines whose text before the first '(' is exactly that
                // letter. For "P(W) L1", IndexOf('(') is 1 and Substring(0, 1) is "P", so it
                // matches. A line with no '(' gives -1 and is skipped, as is one whose prefix is
                // longer, such as "PF(...)".
                int found = 0;
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
                    string strTemp = aryLineTop[i];
                    found = strTemp.IndexOf('(');
                    if (found != -1 && strTemp.Substring(0, found) == "P")
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx4.SelectedItem.ToString() == promptInfo22 )
			{
                int found = 0;
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
                    string strTemp = aryLineTop[i];
                    found = strTemp.IndexOf('(');
                    if (found != -1 && strTemp.Substring(0, found) == "S")
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx4.SelectedItem.ToString() == promptInfo23 )
			{
                int found = 0;
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
                    string strTemp = aryLineTop[i];
                    found = strTemp.IndexOf('(');
                    if (found != -1 && strTemp.Substring(0, found) == "Q")
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx4.SelectedItem.ToString() == "TPF" )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("TPF") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx4.SelectedItem.ToString() == "DPF" )
			{
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("DPF") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if( comboBoxEx4.SelectedItem.ToString() == "PF" )
			{
				// Contains("PF") also matches lines containing "TPF" or "DPF". Every hit still
				// assigns by its channel token, and later lines overwrite earlier text.
				for ( int i = 0; i < aryLineTop.Length; i++ )
				{
					if ( aryLineTop[i].Contains("PF") )
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if ( line_split[1].Contains("L1") )
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if( line_split[1].Contains("L2") )
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if ( line_split[1].Contains("L3") )
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if ( line_split[1].Contains("ALL") )
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if (comboBoxEx4.SelectedItem.ToString()=="cosΦ")
			{
				for (int i = 0; i < aryLineTop.Length; i++)
				{
					if (aryLineTop[i].Contains("cos"))
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if (line_split[1].Contains("L1"))
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if (line_split[1].Contains("L2"))
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if (line_split[1].Contains("L3"))
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if (line_split[1].Contains("ALL"))
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else if (comboBoxEx4.SelectedItem.ToString()=="tanΦ")
			{
				for (int i = 0; i < aryLineTop.Length; i++)
				{
					if (aryLineTop[i].Contains("tan"))
					{
						string[] line_split = aryLineTop[i].Split(' ');
						if (line_split[1].Contains("L1"))
						{
							checkBoxX22.Enabled = true;
							checkBoxX22.Text = line_split[1];
						}
						else if (line_split[1].Contains("L2"))
						{
							checkBoxX21.Enabled = true;
							checkBoxX21.Text = line_split[1];
						}
						else if (line_split[1].Contains("L3"))
						{
							checkBoxX23.Enabled = true;
							checkBoxX23.Text = line_split[1];
						}
						else if (line_split[1].Contains("ALL"))
						{
							checkBoxX24.Enabled = true;
							checkBoxX24.Text = line_split[1];
						}
						else
						{
						}
					}
				}
			}
			else
			{
			}
			// While tabControlSelect is 4, the first enabled box in L1, L2, L3, ALL order is
			// checked. Resetting the value to 0 makes this a one-time default, so later calls keep
			// the user's choice.
			if (tabControlSelect==4)
			{
				if (checkBoxX22.Enabled)
					checkBoxX22.Checked = true;
				else if (checkBoxX21.Enabled)
					checkBoxX21.Checked = true;
				else if (checkBoxX23.Enabled)
					checkBoxX23.Checked = true;
				else if (checkBoxX24.Enabled)
					checkBoxX24.Checked = true;

				tabControlSelect = 0;
			}

			if ( checkBoxX22.Checked )
			{
				sChl = checkBoxX22.Text;
			}
			else if( checkBoxX21.Checked )
			{
				sChl = checkBoxX21.Text;
			}
			else if( checkBoxX23.Checked )
			{
				sChl = checkBoxX23.Text;
			}
			else if( checkBoxX24.Checked )
			{
				// The ALL channel maps to log_channel[4] instead of the box text.
				sChl = log_channel[4];
			}
			else
			{
			}

			
			// This uses the same encoding as the other tabs: X18 adds 256 and X19 adds 16 (each
			// only while enabled), and X20 adds 1.
			UInt32 com = 0;
			if ( checkBoxX18.Enabled )
			{
				if ( checkBoxX18.Checked )
				{
					com += 0x80 << 1;
				}
			}
			if ( checkBoxX19.Enabled )
			{
				if ( checkBoxX19.Checked )
				{
					com += 0x80 >> 3;
				}
			}
			if ( checkBoxX20.Checked )
			{
				com += 1;
			}
			
			string sName = "";
			string sYAxisName = "";
			// Only P, S and Q add a GetParamUnitChl suffix, from log_items 12, 13 and 14. The
			// factor quantities use the bare name, as in "TPF L1.csv".
			if( comboBoxEx4.SelectedItem.ToString() == promptInfo21 )
			{
				sYAxisName = "P" + GetParamUnitChl(log_items[12], sChl);
				sName = "P" + GetParamUnitChl(log_items[12], sChl) + " " + sChl + ".csv";
			}
			else if( comboBoxEx4.SelectedItem.ToString() == promptInfo22 )
			{
				sYAxisName = "S" + GetParamUnitChl(log_items[13], sChl);
				sName = "S" + GetParamUnitChl(log_items[13], sChl) + " " + sChl + ".csv";
			}
			else if( comboBoxEx4.SelectedItem.ToString() == promptInfo23 )
			{
				sYAxisName = "Q" + GetParamUnitChl(log_items[14], sChl);
				sName = "Q" + GetParamUnitChl(log_items[14], sChl) + " " + sChl + ".csv";
			}
			else if( comboBoxEx4.SelectedItem.ToString() == "TPF" )
			{
				sYAxisName = "TPF";
				sName = "TPF " + sChl + ".csv";
			}
			else if( comboBoxEx4.SelectedItem.ToString() == "DPF" )
			{
				sYAxisName = "DPF";
				sName = "DPF " + sChl + ".csv";
			}
            else if (comboBoxEx4.SelectedItem.ToString() == "PF")
            {
                sYAxisName = "PF";
                sName = "PF " + sChl + ".csv";
            }
			else if (comboBoxEx4.SelectedItem.ToString() == "cosΦ")
			{
				sYAxisName = "cosΦ";
				sName = "cosΦ " + sChl + ".csv";
			}
			else if (comboBoxEx4.SelectedItem.ToString() == "tanΦ")
			{
				sYAxisName = "tanΦ";
				sName = "tanΦ " + sChl + ".csv";
			}
			else
			{
			}


			// A missing file blanks the chart in one update batch; otherwise DealData loads the
			// file.
			if( false == File.Exists(folderPath + sName) )
			{
				lightningChartUltimate1.BeginUpdate();
				lightningChartUltimate1.Title.Text = "";
				lightningChartUltimate1.ViewXY.YAxes[0].Title.Text = "";

				lightningChartUltimate1.ViewXY.SampleDataSeries.Clear();

				lightningChartUltimate1.EndUpdate();
			}
			else
			{
				DealData(sChl, sYAxisName, sName, com);
			}
		}

	}
}
