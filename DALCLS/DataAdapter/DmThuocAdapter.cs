/*
 * Reads dmthuoc, either alone or joined with pstonkhoxn and clsthuoc, and writes its cophim
 * column. Name searches bind the filter as a parameter and wrap it in % on the SQL side with
 * ILIKE. Matching is therefore case-insensitive, and an empty filter matches every non-null tenhh.
 * The stock queries compare thangkt and namkt strings with the pstonkhoxn columns.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmThuocAdapter
    {
        private const string Thuoc = "SELECT * FROM dmthuoc";

        public DataTable GetCauHinhCoPhim()
        {
            return DataProvider.GetTable("SELECT mahh, tenhh, cophim FROM dmthuoc ORDER BY mahh");
        }

        public string GetCoPhim(string mahh)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT cophim FROM dmthuoc WHERE mahh = $1", mahh));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(Thuoc + " ORDER BY tenhh");
        }

        public DataTable GetData(string khochan)
        {
            return DataProvider.GetTable(Thuoc + " WHERE khochan = $1 ORDER BY tenhh", khochan);
        }

        // The store's drugs whose name contains filter.
        public DataTable GetData(string khochan, string filter)
        {
            // A null filter makes the whole pattern NULL, so no row is returned. Any % or _ inside
            // filter still acts as a wildcard.
            return DataProvider.GetTable(Thuoc + " WHERE khochan = $1 AND tenhh ILIKE '%' || $2 || '%' ORDER BY tenhh", khochan, filter);
        }

        // The drugs whose name contains filter, with their closing stock in the store makho for the period.
        public DataTable GetData(string thangkt, string namkt, string makho, string filter)
        {
            // Because this is an inner join, a dmthuoc row with no pstonkhoxn row for makho in the
            // period is left out.
            return DataProvider.GetTable("SELECT t.*, k.toncuoi FROM pstonkhoxn k JOIN dmthuoc t ON t.mahh = k.mahh WHERE k.thangkt = $1 AND k.namkt = $2"
                + " AND k.makho = $3 AND t.tenhh ILIKE '%' || $4 || '%' ORDER BY t.tenhh", thangkt, namkt, makho, filter);
        }

        public DataTable GetDataCLSThuoc()
        {
            return DataProvider.GetTable("SELECT c.macls, c.mahh, t.tenhh, t.dvt, c.soluong FROM clsthuoc c JOIN dmthuoc t ON t.mahh = c.mahh ORDER BY c.macls, c.mahh");
        }

        // The films of a kind, with their closing stock in all stores for the period.
        public DataTable GetPhim(string thangkt, string namkt, string loaiphim)
        {
            // The period conditions sit in the LEFT JOIN rather than the WHERE, so a row of
            // loaiphim with no stock still appears, and COALESCE turns its NULL sum into 0. Stock
            // rows of 5 and 3 give a toncuoi of 8.
            return DataProvider.GetTable("SELECT t.mahh, t.tenhh, t.cophim, COALESCE(SUM(k.toncuoi), 0) AS toncuoi FROM dmthuoc t"
                + " LEFT JOIN pstonkhoxn k ON k.mahh = t.mahh AND k.thangkt = $1 AND k.namkt = $2 WHERE t.loaiphim = $3"
                + " GROUP BY t.mahh, t.tenhh, t.cophim ORDER BY t.mahh", thangkt, namkt, loaiphim);
        }

        public void UpdateCoPhim(DataTable dt)
        {
            DataProvider.ExecuteEachRow("UPDATE dmthuoc SET cophim = $2 WHERE mahh = $1", dt, "mahh", "cophim");
        }
    }
}
