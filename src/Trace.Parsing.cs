/*
 * Turns one exported sweep file into a chartable trace; the file arrives already loaded row by row
 * into a DataTable. The constructor first scans the raw rows to find where the header ends, how
 * many marker rows follow and which row names the data columns. Every later step reads those
 * positions, so that scan must run first. The header rows become a key/value dictionary, and the
 * rows after the column-name row become a two-column numeric Points table. Each marker row is then
 * matched against Points to get its chart point, and remapMarkers can refresh those points from
 * Points later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using System.Windows.Forms;

namespace DrameVia
{
    [Serializable]
    public partial class Trace : ICloneable
    {
        #region private_public_Variables
        private string traceName;
        private string fileName;
        private DataTable rawData = new DataTable();
        private DataTable points = new DataTable("points");

        /// <summary>
        /// Row positions inside RawData, filled in by inInitialize; ColumnsNameIndex keeps 23 only
        /// when the marker scan reaches the last row without meeting a non-marker row.
        /// </summary>
        int MarkersStart = 0;
        int MarkersLength = 0;
        int MerkersLimit = 6;
        int emptyrows = 3;
        /// <summary>
        /// Header rows are read at index + HeaderStart, so header index 2 is raw row 3.
        /// </summary>
        int HeaderStart = 1;
        int HeaderLength = 0;
        int ColumnsNameIndex = 23;
        /// <summary>
        /// Set by SetPoints to RTLS when the first Y value is negative, otherwise to VSWR.
        /// </summary>
        public string graphScale = "";
        /// <summary>
        /// Index 0 is stripped from meter and frequency column headings, index 1 from feet
        /// headings.
        /// </summary>
        string[] XcolNameSuffix = { " ( Meter )", " ( Feet )" };
        string YcolNameSuffix = "(dB)";
        int seriesIndex = 0;
        private string unit = "";
        Dictionary<string, string> header = new Dictionary<string, string>();
        /// <summary>
        /// Maps a marker number, e.g. 3 for label M3, to a single-entry dictionary from the
        /// marker's X position to its chart point.
        /// </summary>
        Dictionary<int, Dictionary<float, DataPoint>> markers = new Dictionary<int, Dictionary<float, DataPoint>>();

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        public string TraceName
        {
            get { return traceName; }
            set { traceName = value; }
        }
        public DataTable RawData
        {
            get { return rawData; }
            set { rawData = value; }
        }
        public DataTable Points
        {
            get { return points; }
            set { points = value; }
        }
        public Dictionary<string, string> Header
        {
            get { return header; }
            set { header = value; }
        }
        public Dictionary<int, Dictionary<float, DataPoint>> Markers
        {
            get { return markers; }
            set { markers = value; }
        }
        public string Unit
        {
            get { return unit; }
            set { unit = value; }
        }
        public int SeriesIndex
        {
            get { return seriesIndex; }
            set { seriesIndex = value; }
        }
        private string x_Col_name;
        private string y_Col_name;
        private Series series;

        public string X_Col_name
        {
            get { return x_Col_name; }
            set { x_Col_name = value; }
        }
        public string Y_Col_name
        {
            get { return y_Col_name; }
            set { y_Col_name = value; }
        }
        public Series Series
        {
            get { return series; }
            set { series = value; }
        }
        #endregion

        #region constructors
        public Trace()
            : base()
        {
        }
        public Trace(FileInfo file, System.Data.DataTable rawdata, int seriesindex)
        {

            RawData = rawdata;

            TraceName = file.Name;
            FileName = file.FullName;
            SeriesIndex = seriesindex;

            inInitialize();//this initialize the Header and the markers number and the index of the points table from the file
            // GetHeader, SetPoints and SetUnit read the row positions set by inInitialize, and
            // SetMarkers needs both Header and Points, so this order must be kept.
            GetHeader();
            SetPoints();
            SetUnit();

            X_Col_name = Points.Columns[0].ColumnName;
            Y_Col_name = Points.Columns[1].ColumnName;

            SetMarkers();
        }
        #endregion

        #region methods
        private void SetUnit()
        {

            // Only the X column heading decides the unit: frequency gives MHz, feet gives Feet,
            // and anything else is treated as meters.
            if (RawData.Rows[ColumnsNameIndex][0].ToString().ToLower().Contains("frequency") == true)
            {
                Unit = "MHz";
            }
            else if (RawData.Rows[ColumnsNameIndex][0].ToString().ToLower().Contains("feet") == true)
            {
                Unit = "Feet";
            }
            else
            {
                Unit = "Meter";
            }
        }
        void inInitialize()
        {
            //initialize the header start and length, and the marker length, and the firstRowIndex
            foreach (DataRow row in RawData.Rows)
            {
                // Every row before the first markers: row counts toward HeaderLength; with no such
                // row HeaderLength ends as the row count and MarkersStart stays 0.
                if (row[0].ToString().ToLower() == "markers:")
                {
                    HeaderLength--;
                    // Example: markers: at row 10 leaves HeaderLength at 10, cut to 9, so
                    // MarkersStart is 11, the row just after markers:.
                    MarkersStart = HeaderLength + 2;
                    break;
                }
                HeaderLength = HeaderLength + 1;
            }

            for (int i = MarkersStart; i < RawData.Rows.Count; i++)
            {
                // Marker rows are those whose first cell starts with m or M; the first other row
                // ends the block and the column-name row is taken as the next one, e.g. markers in
                // rows 11 to 13 and a blank row 14 give ColumnsNameIndex 15.
                if (RawData.Rows[i][0].ToString() != "" && RawData.Rows[i][0].ToString().Substring(0, 1).ToLower() == "m")
                {
                    MarkersLength++;
                }
                else
                {
                    ColumnsNameIndex = i + 1;
                    break;
                }
            }
        }
        /// <summary>
        /// Scans every entry and returns the last matching pair, or a default pair with null key
        /// and value when the key is absent.
        /// </summary>
        public KeyValuePair<string, string> findHeader(string key)
        {
            KeyValuePair<string, string> kv = new KeyValuePair<string, string>();
            foreach (KeyValuePair<string, string> kvp in header)
            {
                if (kvp.Key == key)
                {
                    kv = kvp;
                }
            }
            return kv;
        }
        private void GetHeader()
        {
            header.Clear();
            // Rows 2 and 1 go in first, then rows 3 through HeaderLength; Dictionary.Add throws if
            // any key repeats.
            string Key = RawData.Rows[2][0].ToString();
            string Value = RawData.Rows[2][1].ToString();
            header.Add(Key, Value);
            Key = RawData.Rows[1][0].ToString();
            Value = RawData.Rows[1][1].ToString();
            header.Add(Key, Value);
            //here index = 2 to skip the file name and the station info descriptions
            for (int index = 2; index < (HeaderLength); index++)
            {
                Key = RawData.Rows[index + HeaderStart][0].ToString();
                Value = RawData.Rows[index + HeaderStart][1].ToString();
                header.Add(Key, Value);
            }
        }
        public void SetMarkers()
        {
            // Any exception ends marker loading silently, keeping the markers already added.
            try
            {
                Markers.Clear();
                for (int markerindex = 0; markerindex < MarkersLength; markerindex++)
                {
                    // A blank first cell stops reading before MarkersLength is reached.
                    if (RawData.Rows[markerindex + MarkersStart][0].ToString() == "")
                    {
                        break;
                    }
                    string markerLabel = RawData.Rows[markerindex + MarkersStart][0].ToString();
                    string frequency = RawData.Rows[markerindex + MarkersStart][1].ToString();
                    // Needs a Mode: header entry, or the lookup throws and is caught below; dtf
                    // mode strips m, e.g. 12.5 m becomes 12.5, while other modes strip the MHz
                    // suffix.
                    if (Header["Mode:"].ToLower() == "dtf")
                    {
                        frequency = frequency.Replace("m", string.Empty);
                    }
                    else
                    {
                        frequency = frequency.Replace("MHZ", string.Empty);
                        frequency = frequency.Replace("MHz", string.Empty);
                    }
                    frequency = frequency.Trim();
                    // The filter asks for exact equality on the X column, so the marker position
                    // must equal a measured point; with no match result[0] throws.
                    DataRow[] result = Points.Select(Points.Columns[0].ColumnName + "=" + frequency);

                    Dictionary<float, DataPoint> floatandpoint = new Dictionary<float, DataPoint>();
                    floatandpoint.Add(float.Parse(frequency, CultureInfo.InvariantCulture), new DataPoint(Convert.ToDouble(result[0][0]), Convert.ToDouble(result[0][1])));
                    // The marker number is the single character after the first, so M3 gives 3,
                    // and a second M3 throws on Add.
                    Markers.Add(Convert.ToInt32(markerLabel.Substring(1, 1)), floatandpoint);
                }
            }
            catch (Exception)
            {
            }
        }
        private void SetPoints()
        {
            Points.Clear();

            // The X heading decides which unit suffix to strip from the column name; the Y heading
            // loses (dB).
            if (RawData.Rows[ColumnsNameIndex][0].ToString().ToLower().Contains("feet"))
            {
                Points.Columns.Add(RawData.Rows[ColumnsNameIndex][0].ToString().Replace(XcolNameSuffix[1], ""), typeof(Double));
            }
            else
            {
                Points.Columns.Add(RawData.Rows[ColumnsNameIndex][0].ToString().Replace(XcolNameSuffix[0], ""), typeof(Double));
            }

            Points.Columns.Add(RawData.Rows[ColumnsNameIndex][1].ToString().Replace(YcolNameSuffix, ""), typeof(Double));

            for (int index = ColumnsNameIndex + 1, columnsCount = RawData.Rows.Count; index < columnsCount; index++)
            {
                Points.Rows.Add(Convert.ToDouble(RawData.Rows[index][0], CultureInfo.InvariantCulture) //value of X
                    , Convert.ToDouble(RawData.Rows[index][1], CultureInfo.InvariantCulture) // value of Y
                    );
            }

            // Only the first measured Y value decides the scale: negative means RTLS, zero or
            // positive means VSWR; an empty Points table throws here.
            if (Convert.ToDouble(Points.Rows[0][1]) < 0)
                graphScale = "RTLS";
            else
                graphScale = "VSWR";
        }
        #endregion
        public void remapMarkers()
        {
            foreach (KeyValuePair<int, Dictionary<float, DataPoint>> _marker in Markers)
            {
                float key = _marker.Value.ElementAt(0).Key;
                // Looks each marker's stored position up in the current Points and rewrites its
                // DataPoint in place, so markers follow new Y values; the float key's string form
                // must equal an X value exactly.
                DataRow[] result = Points.Select(Points.Columns[0].ColumnName + "=" + key.ToString(CultureInfo.InvariantCulture));
                _marker.Value.ElementAt(0).Value.XValue = Convert.ToDouble(result[0].ItemArray[0]);
                _marker.Value.ElementAt(0).Value.YValues[0] = Convert.ToDouble(result[0].ItemArray[1]);
            }
        }
        public object Clone()
        {
            return new Trace();
        }
    }
}
