/*
 * Adds to Trace the helpers that find a marker's row in the point table, cache the names of its
 * first two columns, and derive graphScale from the header's Mode and Scale entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;

namespace DrameVia
{
    public partial class Trace
    {
        string DirPath;
        float height;
        float width;
        float left;
        float top;
        SortedDictionary<string, string> config;

        string X_col_name;
        string Y_col_name;

        /// <summary>
        /// Returns the index of the first row whose X and Y exactly equal the marker's, or -1 if
        /// there is none.
        /// </summary>
        public int markerLocation(DataPoint marker)
        {
            DataRow row = Points.AsEnumerable().FirstOrDefault(r => Convert.ToDouble(r[0]) == marker.XValue && Convert.ToDouble(r[1]) == marker.YValues[0]);
            if (row == null)
                return -1;
            return Points.Rows.IndexOf(row);


        }
        /// <summary>
        /// Caches the first two column names; if they can't be read, both become empty.
        /// </summary>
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
        
        /// <summary>
        /// DTF takes its Scale entry if present. Cable loss and RTLS map to RTLS, VSWR maps to
        /// VSWR, and anything else gives empty.
        /// </summary>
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
