/*
 * Reads comma-separated point files into a two-column DataTable and writes a trace back out as a
 * CSV report with header, marker and data sections. GetDataFromCSV and WriteCsv do not call each
 * other. WriteCsv first asks IsFileLocked whether the target can be opened exclusively. If it
 * cannot, WriteCsv shows an error box and writes nothing; otherwise it builds the whole report in
 * a StringBuilder and writes it in one call.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrameVia
{
    public static class CSV
    {
        /// <summary>
        /// Each line becomes one row of string X and Y cells; no line is skipped, so a header line
        /// in the file also becomes a row. Any failure, such as a missing file, returns null
        /// instead of a table.
        /// </summary>
        public static DataTable GetDataFromCSV(String filename)
        {
            try
            {
            var dtResult = new DataTable();
            dtResult.Columns.Add("X");
            dtResult.Columns.Add("Y");



            string line = "";

            var reader = new StreamReader(filename);



            while ((line = reader.ReadLine()) != null)
            {

                try
                {
                    // Split gives a string array that Rows.Add takes as the row's values; a line
                    // with three fields has more values than the two columns, so Add throws and
                    // the catch below handles it.
                    dtResult.Rows.Add(line.Split(','));

                }
                catch(Exception ex)
                {
                    // Keeps the first field as X and rejoins the second and third with a comma as
                    // Y, so "1.5,2,3" gives X "1.5" and Y "2,3".
                    dtResult.Rows.Add(new object[] { line.Split(',')[0],line.Split(',')[1]+","+line.Split(',')[2] });
                }
               
            }

            reader.Close();

            return dtResult;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// checks if file is Open so it can be overwritten.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public static bool IsFileLocked(FileInfo file)
        {
            FileStream stream = null;

            try
            {
                // FileShare.None asks for exclusive access, so the open fails while any other
                // handle is open on the file. Only sharing and lock violations count as locked;
                // other IOExceptions, such as a missing file, fall through to false, and non-IO
                // exceptions reach the caller.
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException ex)
            {
                // Sharing (32) or lock (33) violation, whatever the message's wording.
                if ((ex.HResult & 0xFFFF) == 32 || (ex.HResult & 0xFFFF) == 33)
                    return true;
            }
            finally
            {
                // Closes the test handle so the check itself does not leave the file locked for
                // the writer.
                if (stream != null)
                    stream.Close();
            }

            //file is not locked
            return false;
        }


        /// <summary>
        /// Returns false only when the target is locked; exceptions from reading the trace or
        /// writing the file reach the caller.
        /// </summary>
        public static bool WriteCsv(Trace trace , string filename)
        {
            //check if file is in use
            var file = new System.IO.FileInfo(filename);
            if(CSV.IsFileLocked(file))
            {
                MessageBox.Show("File in use", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }



            // The two-space string is written as a spacer line before the header block and again
            // before the column names.
            string strHeader = "  ";
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(strHeader);
            string strheaderText = string.Empty;

            if (trace.Header.Count>0)
            {
                foreach (var x in trace.Header)
                {
                    // Each header entry becomes a "key,value" line, in enumeration order.
                    strheaderText = x.Key + "," + x.Value;
                    sb.AppendLine(strheaderText);
                }
            }
            else
            {
                strheaderText = strHeader ;
            }


            sb.AppendLine("Markers:,");
            string symbol = ""; ;

            if (trace.Markers.Count >0)
            {
                // "dtf" mode, compared case-insensitively, labels marker positions with "m"; any
                // other mode uses "MHZ".
                if(trace.Header["Mode:"].ToLower()=="dtf")
                {
                    symbol = "m";
                }
                else
                {
                    symbol = "MHZ";
                }


                strheaderText = string.Empty;
                foreach (var x in trace.Markers)
                {
                    // Writes "M", the marker key and the X value of the marker's first point in
                    // invariant culture; for example, key 1 with X 1500 outside "dtf" gives
                    // "M1,1500 MHZ".
                    strheaderText = "M" + x.Key + "," + x.Value.Values.ElementAt(0).XValue.ToString(CultureInfo.InvariantCulture) + " " + symbol;
                    sb.AppendLine(strheaderText);
                }
            }
            else
            {
                strheaderText = strHeader;
            }

            
            sb.AppendLine(strHeader);


            string lblColName = "";

            // Only an X column named "distance", in any case, gets the unit appended; for example,
            // Unit "m" gives "Distance ( m )".
            if(trace.X_Col_name.ToLower() == "distance" )
            {
                lblColName = "Distance ( " + trace.Unit + " )";

            }

            /// export file according to the data type
            else
            {
                lblColName = trace.X_Col_name;
            }

            if (trace.Header["Mode:"].ToLower()=="dtf")
            {
                // For "dtf" the scale comes from the "Scale:" header when findHeader finds that
                // key, and from graphScale otherwise; a "vswr" scale leaves the Y name bare, and
                // any other scale appends "(dB)".
                if ( trace.findHeader("Scale:").Key!=null)
                {

                    if(trace.Header["Scale:"].ToLower()=="vswr")
                    {
                        sb.AppendLine(lblColName + "," + trace.Y_Col_name);
                    }
                    else
                    {
                        sb.AppendLine(lblColName + "," + trace.Y_Col_name + "(dB)") ;
                    }
                   
                }
                else
                {

                    if (trace.graphScale.ToLower() == "vswr")
                    {
                        sb.AppendLine(lblColName + "," + trace.Y_Col_name);
                    }
                    else
                    {
                        sb.AppendLine(lblColName + "," + trace.Y_Col_name + "(dB)");
                    }

                }
            }



            else if (trace.Header["Mode:"].ToLower() == "cable loss")
            {

                sb.AppendLine(lblColName + "," + trace.Y_Col_name + "(dB)");
            }

            else if (trace.Header["Mode:"].ToLower() == "vswr")
            {
                sb.AppendLine(lblColName + "," + trace.Y_Col_name);
            }
            else if (trace.Header["Mode:"].ToLower() == "rtls")
            {
                sb.AppendLine(lblColName + "," + trace.Y_Col_name + "(dB)");
            }






            // Modes other than "dtf", "cable loss", "vswr" and "rtls" write no column-name line,
            // so data rows follow the spacer directly.
            foreach (DataRow row in trace.Points.Rows)
            {
                // Only the first two columns are written; numeric values get two decimals in
                // invariant culture, so 3.14159 becomes "3.14" with a dot on any machine locale.
                sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0:0.00}", row[0]) + "," + string.Format(CultureInfo.InvariantCulture, "{0:0.00}", row[1]));

            }




            // Creates or overwrites the file with the whole report at once.
            File.WriteAllText(filename, sb.ToString());
            return true;
        }


    }
}
