using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.SuperGrid.Style;

namespace PQA
{
	public partial class Form_GOST : Form
	{
        private void DealPlt(float[] plt1, float[] plt2, float[] plt3)
        {
            int nCount = plt1.Length;

            Array.Sort(plt1);
            Array.Sort(plt2);
            Array.Sort(plt3);

            passValue.fPlt100 = new float[3];

            if (bChlExit[0])
            {
                passValue.fPlt100[0] = plt1[nCount - 1];
            }

            if (bChlExit[1])
            {
                passValue.fPlt100[1] = plt2[nCount - 1];
            }

            if (bChlExit[2])
            {
                passValue.fPlt100[2] = plt3[nCount - 1];
            }

            int nCount100L1 = 0;
            int nCount100L2 = 0;
            int nCount100L3 = 0;
            float minValue1 = plt1[0];
            float maxValue1 = plt1[nCount - 1];
            float minValue2 = plt2[0];
            float maxValue2 = plt2[nCount - 1];
            float minValue3 = plt3[0];
            float maxValue3 = plt3[nCount - 1];
            float fD10x_Over = 1.0f;

            if (bChlExit[0])
            {
                for (int k = nCount - 1; k >= 0; k--)
                {
                    if (!(plt1[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount100L1++;
                }
                passValue.nPltOver = nCount100L1;

                float num6 = (float)(nCount - nCount100L1) / (float)nCount * 100f;

                GridRow gridRow2 = superGridControl1.PrimaryGrid.NewRow();
                gridRow2[0].Value = "Plt L1 100%";
                if (num6 == 100.0f)
                {
                    gridRow2[1].Value = "Pass";
                    gridRow2[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow2[1].Value = "Fail";
                    gridRow2[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow2[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow2[3].Value = num6.ToString("F2").Replace(".", ",");
                gridRow2[4].Value = minValue1.ToString("F2").Replace(".", ",");
                gridRow2[5].Value = maxValue1.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow2);
                this.fPlt100Pass[0] = num6;
            }
            if (bChlExit[1])
            {

                for (int k = nCount - 1; k >= 0; k--)
                {
                    if (!(plt2[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount100L2++;
                }
                passValue.nPltOver += nCount100L2;

                float num12 = (float)(nCount - nCount100L2) / (float)nCount * 100f;

                GridRow gridRow4 = superGridControl1.PrimaryGrid.NewRow();
                gridRow4[0].Value = "Plt L2 100%";
                if (num12 == 100.0f)
                {
                    gridRow4[1].Value = "Pass";
                    gridRow4[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow4[1].Value = "Fail";
                    gridRow4[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow4[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow4[3].Value = num12.ToString("F2").Replace(".", ",");
                gridRow4[4].Value = minValue2.ToString("F2").Replace(".", ",");
                gridRow4[5].Value = maxValue2.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow4);
                this.fPlt100Pass[1] = num12;
            }
            if (bChlExit[2])
            {

                for (int k = nCount - 1; k >= 0; k--)
                {
                    if (!(plt3[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount100L3++;
                }
                passValue.nPltOver += nCount100L3;

                float num17 = (float)(nCount - nCount100L3) / (float)nCount * 100f;

                GridRow gridRow6 = superGridControl1.PrimaryGrid.NewRow();
                gridRow6[0].Value = "Plt L3 100%";
                if (num17 == 100.0f)
                {
                    gridRow6[1].Value = "Pass";
                    gridRow6[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow6[1].Value = "Fail";
                    gridRow6[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow6[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow6[3].Value = num17.ToString("F2").Replace(".", ",");
                gridRow6[4].Value = minValue3.ToString("F2").Replace(".", ",");
                gridRow6[5].Value = maxValue3.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow6);
                this.fPlt100Pass[2] = num17;
            }

        }

        private void DealPltEN50160(float[] plt1, float[] plt2, float[] plt3)
        {
            int nCount = plt1.Length;
            int nCount2 = plt2.Length;
            int nCount3 = plt3.Length;

            Array.Sort(plt1);
            Array.Sort(plt2);
            Array.Sort(plt3);

            en50160Value.fPlt95 = new float[3];

			int index1Value;
            if (bChlExit[0])
            {
                index1Value = (int)Math.Round((double)nCount * 0.95);
                en50160Value.fPlt95[0] = plt1[index1Value - 1];
            }

			int index2Value;
            if (bChlExit[1])
            {
                index2Value = (int)Math.Round((double)nCount2 * 0.95);
                en50160Value.fPlt95[1] = plt2[index2Value - 1];
            }

			int index3Value;
            if (bChlExit[2])
            {
                index3Value = (int)Math.Round((double)nCount3 * 0.95);
                en50160Value.fPlt95[2] = plt3[index3Value - 1];
            }

            int nCount95L1 = 0;
            int nCount95L2 = 0;
            int nCount95L3 = 0;
            float minValue1 = plt1[0];
            float maxValue1 = plt1[nCount - 1];
            float minValue2 = plt2[0];
            float maxValue2 = plt2[nCount2 - 1];
            float minValue3 = plt3[0];
            float maxValue3 = plt3[nCount3 - 1];

            this.en50160Value.fPlt95Percent = new float[3];

            float fD10x_Over = 1.0f;

            if (bChlExit[0])
            {

                for (int k = nCount - 1; k >= 0; k--)
                {
                    if (!(plt1[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount95L1++;
                }
                en50160Value.fPlt95Percent[0] = (float)(nCount - nCount95L1) / (float)nCount * 100f;

                GridRow gridRow2 = superGridControl1.PrimaryGrid.NewRow();
                gridRow2[0].Value = "Plt L1 95%";
                if (en50160Value.fPlt95Percent[0] >= 95.0f)
                {
                    gridRow2[1].Value = "Pass";
                    gridRow2[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow2[1].Value = "Fail";
                    gridRow2[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow2[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow2[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow2[3].Value = en50160Value.fPlt95Percent[0].ToString("F2").Replace(".", ",");
                gridRow2[4].Value = minValue1.ToString("F2").Replace(".", ",");
                gridRow2[5].Value = maxValue1.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow2);

            }

            if (bChlExit[1])
            {

                for (int k = nCount2 - 1; k >= 0; k--)
                {
                    if (!(plt2[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount95L2++;
                }
                en50160Value.fPlt95Percent[1] = (float)(nCount2 - nCount95L2) / (float)nCount2 * 100f;

                GridRow gridRow4 = superGridControl1.PrimaryGrid.NewRow();
                gridRow4[0].Value = "Plt L2 95%";
                if (en50160Value.fPlt95Percent[1] >= 95.0f)
                {
                    gridRow4[1].Value = "Pass";
                    gridRow4[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow4[1].Value = "Fail";
                    gridRow4[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow4[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow4[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow4[3].Value = en50160Value.fPlt95Percent[1].ToString("F2").Replace(".", ",");
                gridRow4[4].Value = minValue2.ToString("F2").Replace(".", ",");
                gridRow4[5].Value = maxValue2.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow4);

            }

            if (bChlExit[2])
            {

                for (int k = nCount3 - 1; k >= 0; k--)
                {
                    if (!(plt3[k] > fD10x_Over))
                    {
                        break;
                    }

                    nCount95L3++;
                }
                en50160Value.fPlt95Percent[2] = (float)(nCount3 - nCount95L3) / (float)nCount3 * 100f;

                GridRow gridRow6 = superGridControl1.PrimaryGrid.NewRow();
                gridRow6[0].Value = "Plt L3 95%";
                if (en50160Value.fPlt95Percent[2] >= 95.0f)
                {
                    gridRow6[1].Value = "Pass";
                    gridRow6[1].CellStyles.Default.TextColor = Color.Green;
                    gridRow6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                else
                {
                    gridRow6[1].Value = "Fail";
                    gridRow6[1].CellStyles.Default.TextColor = Color.Red;
                    gridRow6[1].CellStyles.Default.Font = new Font("Times New Roman", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
                }
                gridRow6[2].Value = "<= " + fD10x_Over.ToString("F2").Replace(".", ",");
                gridRow6[3].Value = en50160Value.fPlt95Percent[2].ToString("F2").Replace(".", ",");
                gridRow6[4].Value = minValue3.ToString("F2").Replace(".", ",");
                gridRow6[5].Value = maxValue3.ToString("F2").Replace(".", ",");
                this.superGridControl1.PrimaryGrid.Rows.Add(gridRow6);

            }

        }

		private void checkBoxBFlag_CheckedChanged(object sender, EventArgs e)
		{
			this.superGridControl1.PrimaryGrid.Rows.Clear();
			GridRow gridRow = superGridControl1.PrimaryGrid.NewRow();
			gridRow[0].Value = "Global";
			this.superGridControl1.PrimaryGrid.Rows.Add(gridRow);

            nExcluded = 0;
            DealData();
			DealDataToGrid();
			DrawBarGraph();
			if (!this.formPqa2.bCheckedFlag)
			{
				this.nExcluded = 0;
			}

		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
