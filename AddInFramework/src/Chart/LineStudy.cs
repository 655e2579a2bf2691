using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;

namespace AddInFramework.Chart
{
    /// <summary>
    /// x,y - coordinates of the point
    /// where x = OADate (graph by time), or
	///          (double) number of the periodssince the 1st bar was shown (aligned, not compressed graph) or
	///		     (double) number of the periodssince 1.1.2000 (non aligned, compressed graph),
    /// y = real value
    /// (used for a typical LS only)
    /// </summary>
    public class DataPoint
    {
        /// <summary>
        /// X coordinate
        /// </summary>
        public double X;
        /// <summary>
        /// Y coordinate
        /// </summary>
        public double Y;

        /// <summary>
        /// DataPoint constructor
        /// </summary>
        public DataPoint()
        {
            // NaN marks an unset point, and NaN never equals anything, so test with double.IsNaN
            // rather than ==.
            X = double.NaN;
            Y = double.NaN;
        }
        
        /// <summary>
        /// DataPoint consrtuctor
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y coordinate</param>
        public DataPoint(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Interface for line studies. Each line study must support this interface.
    /// </summary>
    public interface ILineStudies: IDisposable
    {
        /// <summary>
        /// GUID of the line study UI control
        /// </summary>
        Guid GUID { get; set; }

        /// <summary>
        /// Name of the line study
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Start point. See description above
        /// </summary>
        DataPoint StartPoint { get; set; }

        /// <summary>
        /// End point. See description above
        /// </summary>
        DataPoint EndPoint { get; set; }

        /// <summary>
        /// Determines whether user can select this line study from UI
        /// </summary>
        bool Selectable { get; set; }

        /// <summary>
        /// True when the line study is selected (by user)
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// Line study color
        /// </summary>
        Color Color { get; set; }

        /// <summary>
        /// Chart data
        /// </summary>
        IList<IHistoricData> ChartData { set; }

        /// <summary>
        /// Write-only like ChartData; the line study cannot read it back from the interface.
        /// </summary>
        string DataFormat { set; }
    }

}
