/*
 * Returns the value at a fractional rank (percent as a fraction, e.g. 0.25) among the first n
 * sample entries, interpolating linearly between neighbouring entries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.Win32;
using DevComponents.DotNetBar;
using Arction.WinForms.Charting;
using DevComponents.DotNetBar.SuperGrid;
using System.Net.Mail;
using Aspose.Words;

namespace PQA
{
    public partial class Form_report : Form
    {
        float Percentiles(float percent, List<float> sample, int n)
        {

            int k = 0;
            float d = 0, e = 0;

            if (n == 1)
            {
                return sample[0];
            }
            else
            {
                // For example, n=10 and percent=0.25 give d=2.5, k=2 and e=0.5, so the result is
                // sample[1] plus half the gap to sample[2].
                d = n * percent;
                k = (int) d;
                e = d-k;
                // Ranks below 1, or at or past n, fall back to the first or last entry, so that
                // k-1 and k stay valid indexes.
                if (k < 1)
                {
                    return sample[0];
                }
                if (k >= n)
                {
                    return sample[n - 1];
                }
                return (sample[k - 1] + (sample[k] - sample[k - 1]) * e);                
            }

        }
    }
}
