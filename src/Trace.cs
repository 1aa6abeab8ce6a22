using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace DrameVia
{
    public class Trace
    {
        string DirPath;
        string fileName;
        string traceName;
        DataTable points;
        Dictionary<int, Dictionary<float, DataPoint>> markers;
        Series series;
        int seriesIndex;
        float height;
        float width;
        float left;
        float top;
        SortedDictionary<string, string> header;
        SortedDictionary<string, string> config;

        string X_col_name;
        string Y_col_name;

        public Trace()
        {

        }
        public Trace(FileInfo file,DataTable Points,int ind) 
        {
            DirPath=file.DirectoryName;
            fileName=file.FullName;
            traceName=file.Name;
            points = Points;
            points.PrimaryKey = new DataColumn[] { points.Columns[1] };
            markers = new Dictionary<int, Dictionary<float, DataPoint>>();
            seriesIndex = ind;
            left = 2;
            top = 10;
            width = 94;
            height = 77;
            header = CSV.header;
            setDatColumnNames();
            setGraphScale();
        }
        public Series Series
        {
            get { return series; }
            set { series = value; }
        }
        public int SeriesIndex
        {
            get { return seriesIndex; }
            set { seriesIndex = value; }
        }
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
        public DataTable Points
        {
            get { return points; }
        }
        public Dictionary<int, Dictionary<float, DataPoint>> Markers
        {
            get { return markers; }
        }
        public SortedDictionary<string, string> Header
        {
            get { return header; }
        }
        public string X_Col_name
        {
            get { return X_col_name; }
        }
        public string Y_Col_name
        {
            get { return Y_col_name; }
        }
        public string graphScale
        {
            get;
            set;
        }

        public KeyValuePair<string, string> findHeader(string word)
        {
            KeyValuePair<string, string> temp = Header.Where(x => x.Key == word ).FirstOrDefault();
            return temp;
        }
        public int markerLocation(DataPoint marker)
        {
            DataRow row = Points.AsEnumerable().FirstOrDefault(r => Convert.ToDouble(r[0]) == marker.XValue && Convert.ToDouble(r[1]) == marker.YValues[0]);
            if (row == null)
                return -1;
            return Points.Rows.IndexOf(row);


        }
        public void remapMarkers()
        {
            Dictionary<int, Dictionary<float, DataPoint>> tempMarkers= new Dictionary<int,Dictionary<float,DataPoint>>(Markers);
            Markers.Clear();
            foreach(var marker in tempMarkers)
            {
                KeyValuePair<float, DataPoint> markerPoint = marker.Value.Where(x => x.Key == marker.Value.ElementAt(0).Key).ElementAt(0);
                Dictionary<int, float> pointIndex = new Dictionary<int, float>();
                int indexx= markerLocation(markerPoint.Value);
                pointIndex.Add(indexx,(float)(points.Rows[indexx]["Freq(Hz)"]));
                Markers.Add(marker.Key, new Dictionary<float, DataPoint>());
                Markers[marker.Key].Add(pointIndex.Where(x => x.Key == pointIndex.Keys.First()).First().Value, new DataPoint() { XValue= (double)Points.Rows[indexx]["Freq(Hz)"], YValues= new double[1]{ (double)Points.Rows[indexx]["RetLoss(dB)"] } });
            }
        }
        public void setDatColumnNames()
        {
            try
            {

                X_col_name = points.Columns[0].ColumnName;
                Y_col_name = points.Columns[1].ColumnName;
            }
            catch
            {
                X_col_name = String.Empty;
                Y_col_name = String.Empty;
            }
        }
        
        public void setGraphScale()
        {
            if(Header["Mode:"].ToLower()=="dtf")
            {
                if (findHeader("Scale:").Key != null)
                    graphScale = Header["Scale:"];
                else
                    graphScale = String.Empty;
            }
            else if(Header["Mode:"].ToLower()=="cable loss" || Header["Mode:"].ToLower()=="rtls")
                graphScale = "RTLS";
            else if(Header["Mode:"].ToLower()=="vswr")
                graphScale="VSWR";
            else
                graphScale = String.Empty;
        }
    };

}
