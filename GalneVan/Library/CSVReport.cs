/*
 * Writes a DataTable to a comma-separated text file: one header line of column names, then one
 * line per row, with each field run through EscapeCsv. The append flag decides whether the
 * StreamWriter adds to an existing file or replaces it, and the header is written in both cases.
 */
using System;
using System.Data;

namespace GalneVan.Library
{
    internal class CSVReport
    {
        internal void CreateCSVfile(DataTable dtable, string strFilePath, bool append)
        {
            string strValue = null;

            //File Stream to create file
            System.IO.StreamWriter objSw = new System.IO.StreamWriter(strFilePath, append);

            // To Write Columns Headers
            int iColCount = dtable.Columns.Count;

            // A comma goes only between columns, so with 3 columns a line reads "a,b,c" with no
            // trailing comma.
            for (int iCol = 0; iCol < iColCount; iCol++)
            {
                objSw.Write(EscapeCsv(dtable.Columns[iCol].ToString()));
                if (iCol < iColCount - 1)
                    objSw.Write(",");
            }

            objSw.Write(objSw.NewLine);

            // Now Write All the Rows
            foreach (DataRow dr in dtable.Rows)
            {
                for (int iCol = 0; iCol < iColCount; iCol++)
                {
                    // A DBNull cell writes nothing, so its separator still keeps the columns
                    // aligned, e.g. "a,,c".
                    if (!System.Convert.IsDBNull(dr[iCol]))
                    {
                        strValue = dr[iCol].ToString();
                        // Turns these percent sequences back into characters before escaping;
                        // because "%2F" is handled before "%25", the input "%252F" ends as "%2F",
                        // not "/".
                        strValue = strValue.Replace("%2F", "/");
                        strValue = strValue.Replace("%25", "%");
                        strValue = strValue.Replace("%5C", @"\");

                        objSw.Write(EscapeCsv(strValue));
                    }
                    if (iCol < iColCount - 1)
                        objSw.Write(",");
                }
                objSw.Write(objSw.NewLine);
            }

            objSw.Close();
        }

        private static string EscapeCsv(string value)
        {
            // A field is quoted only if it holds a comma, quote, CR or LF, and inner quotes are
            // doubled: He said "hi" becomes "He said ""hi""".
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
