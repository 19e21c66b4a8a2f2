// Stand-in for Arction LightningChart (a chart renderer, which can't be had here): the members
// that Form_pqa2Folder and Form_logger call beyond Core.cs: the axis range event and double
// samples.
using System;

namespace Arction.WinForms.Charting.Axes
{
    public abstract partial class AxisBase
    {
        public delegate void RangeChangedEventHandler(object sender, RangeChangedEventArgs e);
        public event RangeChangedEventHandler RangeChanged;

        /// <summary>Tells RangeChanged when the range moved, by the code or by a zoom.</summary>
        internal virtual void OnRangeSet(double min, double max)
        {
            RangeChanged?.Invoke(this, new RangeChangedEventArgs(min, max));
        }
    }

    public class RangeChangedEventArgs : EventArgs
    {
        public RangeChangedEventArgs(double newMin, double newMax)
        {
            NewMin = newMin;
            NewMax = newMax;
        }

        public double NewMin { get; }
        public double NewMax { get; }
    }
}

namespace Arction.WinForms.Charting.SeriesXY
{
    public partial class SampleDataSeries
    {
        private double[] samplesDouble;

        /// <summary>Double samples; SamplesSingle holds the same values, so PointCount counts them.</summary>
        public double[] SamplesDouble
        {
            get => samplesDouble;
            set
            {
                samplesDouble = value;
                SamplesSingle = value == null ? null : Array.ConvertAll(value, v => (float)v);
            }
        }
    }
}
