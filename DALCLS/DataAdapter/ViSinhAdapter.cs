/*
 * Reads and writes rows of the visinh table for one mabn, makb and ngaykcb, with a separate row
 * for each macls. Insert and Update both hand a whole DataTable to ExecuteEachRow. The column
 * names are listed in the order $1 to $5, so each row's values bind by position.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class ViSinhAdapter
    {
        public bool Exists(string mabn, string makb, DateTime ngaykcb)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM visinh WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3)", mabn, makb, ngaykcb);
        }

        public DataTable GetData(string mabn, string makb, DateTime ngaykcb)
        {
            // Rows come back ordered by macls within the given mabn, makb and ngaykcb.
            return DataProvider.GetTable("SELECT mabn, makb, macls, ngaykcb, ketqua FROM visinh WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 ORDER BY macls",
                mabn, makb, ngaykcb);
        }

        public void Insert(DataTable dt)
        {
            DataProvider.ExecuteEachRow("INSERT INTO visinh (mabn, makb, macls, ngaykcb, ketqua) VALUES ($1, $2, $3, $4, $5)", dt, "mabn", "makb", "macls", "ngaykcb", "ketqua");
        }

        public void Update(DataTable dt)
        {
            // The column list keeps the same order as Insert, so the four key columns bind to $1
            // through $4 and ketqua binds to $5. Only ketqua is changed.
            DataProvider.ExecuteEachRow("UPDATE visinh SET ketqua = $5 WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4", dt, "mabn", "makb", "macls", "ngaykcb", "ketqua");
        }
    }
}
