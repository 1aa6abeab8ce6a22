/*
 * Holds a project's report settings and a table of its trace files, keyed by the "File Path"
 * column. The constructor builds the four string columns that Find_Trace, Insert_SiteData and
 * RemoveTrace rely on. Each of those methods scans rows in order and acts on the first row whose
 * path matches exactly, with case-sensitive ordinal equality. The setting class carries the same
 * report fields.
 */
using System;

namespace DrameVia.Entities
{
    [Serializable]
   public class project
    {
        public String ProjectName = "";
        public System.Data.DataTable traces = new System.Data.DataTable("traces");
        public string network_name = "";
        public string operator_name = "";
        public string logoPath = "";
        public string ReportFooter = "";
        public string company_name = "";
        public string projectPath = "";
        public bool saved = false;
        public projectStatus projStatus = projectStatus.neww;

        public project()
        {
            CreateTable();

        }
        private void CreateTable()
        {
            traces.Columns.Add("File Name");
            traces.Columns.Add("File Path");
            traces.Columns.Add("Site ID");
            traces.Columns.Add("Site NO");
        }

        /// <summary>
        /// return Datarow
        /// </summary>
        /// <param name="FilPath"></param>
        /// <returns></returns>
        public System.Data.DataRow Find_Trace(String FilPath)
        {
            // Any exception while reading rows, such as reading a row already marked deleted, ends
            // the search with null.
            try
            {
                foreach (System.Data.DataRow r in this.traces.Rows)
                {
                    if (r["File Path"].ToString() == FilPath)
                    {
                        return r;
                    }
                }

                return null;
            }
            catch
            {
                return null;
            }
        }
        public bool Insert_SiteData(String FilPath,String siteid,String siteno)
        {
            try
            {
                foreach (System.Data.DataRow r in this.traces.Rows)
                {
                    if (r["File Path"].ToString() == FilPath)
                    {
                        // Site values are set only on an existing row; an unknown path adds
                        // nothing and returns false.
                        r["Site ID"] = siteid;
                        r["Site NO"] = siteno;

                        return true;
                    }
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
        public bool RemoveTrace(String fullpath)
        {
            foreach (System.Data.DataRow r in this.traces.Rows)
            {
                if (r["File Path"].ToString() == fullpath)
                {
                    // Delete removes a newly added row at once but only marks a loaded row as
                    // Deleted until changes are accepted. Returning right away keeps the foreach
                    // from going on over a changed collection.
                    r.Delete();

                    return true;
                }
            }

            return false;
        }
        

    }

    public enum projectStatus
    {
        neww
    }

    [Serializable]
    public class setting
    {

        /// <summary>
        /// Defaults are a single space, except logoPath, which is empty.
        /// </summary>
        public string network_name = " ";
        public string operator_name = " ";
        public string logoPath = "";
        public string ReportFooter = " ";
        public string company_name  = " ";
        public string projectPath = " ";
    }
}
