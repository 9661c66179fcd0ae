using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace FTDataViewer
{
    // The chart settings that frmGraphSettings edits and Settings.Default.GraphSettings keeps
    public class GraphSettingsValue
    {
        public double scalingLimit = 0.2; // smallest axis range, as a share of the rating
        public int numPoints = 500; // frames, or seconds when xAxisType is false
        public int sampleRate = 10; // ms between reads
        public int supersampling = 1; // samples averaged into one plotted point
        public bool xAxisType = true; // true = frames
        public bool[] tickGridX = { true, false, true, false }; // major tick, minor tick, major grid, minor grid
        public bool[] tickGridY = { true, false, true, false };
        public ChartDashStyle[] lineTypes = Enumerable.Repeat(ChartDashStyle.Solid, 6).ToArray();
        public int[] lineWidths = Enumerable.Repeat(1, 6).ToArray();

        public GraphSettingsValue()
        {
        }

        // Reads back what toStringCollection wrote
        public GraphSettingsValue(StringCollection values)
        {
            scalingLimit = double.Parse(values[0], CultureInfo.InvariantCulture);
            numPoints = int.Parse(values[1]);
            sampleRate = int.Parse(values[2]);
            supersampling = int.Parse(values[3]);
            xAxisType = bool.Parse(values[4]);
            tickGridX = values[5].Split(',').Select(bool.Parse).ToArray();
            tickGridY = values[6].Split(',').Select(bool.Parse).ToArray();
            lineTypes = values[7].Split(',').Select(t => (ChartDashStyle)int.Parse(t)).ToArray();
            lineWidths = values[8].Split(',').Select(int.Parse).ToArray();
        }

        public StringCollection toStringCollection()
        {
            return new StringCollection
            {
                scalingLimit.ToString(CultureInfo.InvariantCulture), numPoints.ToString(), sampleRate.ToString(), supersampling.ToString(), xAxisType.ToString(),
                string.Join(",", tickGridX), string.Join(",", tickGridY), string.Join(",", lineTypes.Select(t => (int)t)), string.Join(",", lineWidths)
            };
        }
    }
}
