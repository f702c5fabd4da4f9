using System;
using System.Data;
using System.Linq;

namespace BLLCLS.Tests
{
    public static class Tables
    {
        // A table of the comma-separated columns, filled row by row from values.
        public static DataTable Of(string columns, params object[] values)
        {
            DataTable dt = new DataTable();
            string[] names = columns.Split(',');
            foreach (string name in names)
            {
                dt.Columns.Add(name, typeof(object));
            }
            for (int i = 0; i < values.Length; i += names.Length)
            {
                dt.Rows.Add(new ArraySegment<object>(values, i, names.Length).ToArray());
            }
            return dt;
        }
    }
}
