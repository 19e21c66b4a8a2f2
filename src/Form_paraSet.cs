/*
 * Keeps parameter settings in static fields of a partial form, so every form instance and any
 * other code share one copy of each value.
 */
using System.Windows.Forms;

namespace PQA
{
    public partial class Form_paraSet : Form
    {
        public static bool[] bChoose = new bool[88];
        public static float fFreq = 0;
        public static float fVolt = 0;
        /// <summary>
        /// Eight rows of two entries each, all starting at zero.
        /// </summary>
        public static float[,] fPercentMinMax = new float[8, 2];
        public static float[] fPercent = new float[80];
        public static float[] fValue = new float[24] { 2f, 5f, 1f, 6f, 0.5f, 5f, 0.5f, 1.5f, 0.5f, 3.5f, 0.5f, 3f, 0.5f, 0.5f, 0.5f, 2f, 0.5f, 1.5f, 0.5f, 0.5f, 0.5f, 1.5f, 0.5f, 1.5f };
        public static bool bCheckedFlag = false;
    }
}
