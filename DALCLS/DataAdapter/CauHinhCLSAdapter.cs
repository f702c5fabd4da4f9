/*
 * Links services (dmcls codes) to workstations keyed by madv, maphong and tenmay in cauhinhcls,
 * with a pacs value for each link, and keeps the quantities of items per service in clsthuoc.
 * Every query that uses the May clause passes madv, maphong and tenmay as $1..$3, so any condition
 * appended after it starts at $4. The bulk Insert rewrites both the machine's cauhinhmay row and
 * its service list in one ExecuteTransaction call. It then logs to nhatky outside that
 * transaction.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class CauHinhCLSAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        private const string May = " WHERE madv = $1 AND maphong = $2 AND tenmay = $3";
        /// <summary>
        /// The LEFT JOIN keeps links whose macls has no dmcls row, with tencls and maloai null.
        /// </summary>
        private const string CLS = "SELECT h.*, c.tencls, c.maloai FROM cauhinhcls h LEFT JOIN dmcls c ON c.macls = h.macls";

        public void CreateColumn(string columnName)
        {
            // Identifiers cannot be bound as $ parameters, so the name goes through
            // DataProvider.QuoteName and is spliced into the text; IF NOT EXISTS turns a repeat
            // call into a no-op.
            DataProvider.ExecuteNonQuery("ALTER TABLE cauhinhcls ADD COLUMN IF NOT EXISTS " + DataProvider.QuoteName(columnName) + " text");
        }

        public void Delete(Entity.CauHinhCLS objCauHinhCLS)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM cauhinhcls" + May + " AND macls = $4", objCauHinhCLS.madv, objCauHinhCLS.maphong, objCauHinhCLS.tenmay, objCauHinhCLS.macls);
        }

        public void DeleteCLSThuoc(string macls, string mahh, string taikhoan, string tenmay)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM clsthuoc WHERE macls = $1 AND mahh = $2", macls, mahh);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "clsthuoc", "DeleteCLSThuoc", macls + " " + mahh));
        }

        public bool Exists(string madv, string maphong, string tenmay)
        {
            // EXISTS yields exactly one boolean, so the cast never meets a null.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhcls" + May + ")", madv, maphong, tenmay);
        }

        // Whether the workstation performs a service of the kind maloai.
        public bool Exists(string madv, string maphong, string tenmay, string maloai)
        {
            // This is an inner join, so links whose service is missing from dmcls never count
            // toward a kind.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM cauhinhcls h JOIN dmcls c ON c.macls = h.macls"
                + " WHERE h.madv = $1 AND h.maphong = $2 AND h.tenmay = $3 AND c.maloai = $4)", madv, maphong, tenmay, maloai);
        }

        public string GetArrayCLS(string madv, string maphong, string tenmay)
        {
            // string_agg gives NULL when the machine has no links, and Convert.ToString turns that
            // into ""; links X2 and X1 give "X1,X2".
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(macls, ',' ORDER BY macls) FROM cauhinhcls" + May, madv, maphong, tenmay));
        }

        public DataTable GetCLS(string madv, string maphong, string tenmay)
        {
            return DataProvider.GetTable(CLS + " WHERE h.madv = $1 AND h.maphong = $2 AND h.tenmay = $3 ORDER BY h.macls", madv, maphong, tenmay);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM cauhinhcls ORDER BY madv, maphong, tenmay, macls");
        }

        // The services of the workstation filter.
        public DataTable GetDataBy(object filter)
        {
            // Only tenmay is matched, so a machine name used under several departments or rooms
            // returns the links of all of them.
            return DataProvider.GetTable("SELECT * FROM cauhinhcls WHERE tenmay = $1 ORDER BY macls", filter.ToString());
        }

        public DataTable GetDataBy(string madv, string maphong, string tenmay)
        {
            return DataProvider.GetTable("SELECT * FROM cauhinhcls" + May + " ORDER BY macls", madv, maphong, tenmay);
        }

        public DataTable GetLoaiCLS(string madv, string maphong, string tenmay)
        {
            return new DmLoaiCLSAdapter().GetDataIn(madv, maphong, tenmay);
        }

        public string GetLoaiCLS(string tenmay)
        {
            // DISTINCT drops repeated kinds, but with no ORDER BY inside string_agg the order of
            // the list is not fixed.
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(DISTINCT c.maloai, ',') FROM cauhinhcls h JOIN dmcls c ON c.macls = h.macls WHERE h.tenmay = $1", tenmay));
        }

        public decimal GetPACS(string madv, string maphong, string tenmay, string macls)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT pacs FROM cauhinhcls" + May + " AND macls = $4", madv, maphong, tenmay, macls));
        }

        public DataTable GetThuocVTYTCLS()
        {
            return new DmThuocAdapter().GetDataCLSThuoc();
        }

        public void Insert(Entity.CauHinhCLS objCauHinhCLS)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhcls (madv, maphong, tenmay, macls, pacs) VALUES ($1, $2, $3, $4, $5)",
                objCauHinhCLS.madv, objCauHinhCLS.maphong, objCauHinhCLS.tenmay, objCauHinhCLS.macls, objCauHinhCLS.pacs);
        }

        // Sets the workstation up in one transaction: its folders and capture, and the services of insertList (comma-separated)
        // in place of those it had; the nhatky row names the account.
        public void Insert(string madv, string maphong, string taikhoan, string tenmay, string tenmayw, string folder, string folderXQ_KTS, decimal test_cls,
            string loaicapture, string insertList)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // ON CONFLICT needs a unique constraint or index on (tenmay, tenmayw); on a
                // conflict the row keeps its key and the other six columns take the new values.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO cauhinhmay (tenmay, tenmayw, madv, maphong, folder, folderxq_kts, test_cls, loaicapture)"
                    + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8) ON CONFLICT (tenmay, tenmayw) DO UPDATE SET madv = $3, maphong = $4, folder = $5, folderxq_kts = $6,"
                    + " test_cls = $7, loaicapture = $8", tenmay, tenmayw, madv, maphong, folder, folderXQ_KTS, test_cls, loaicapture);
                // Deleting the machine's old links first is what makes insertList replace the old
                // set rather than add to it; both statements run on tran.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM cauhinhcls" + May, madv, maphong, tenmay);
                // For example, insertList "A,B,A" unnests to A, B, A and DISTINCT leaves A and B.
                // An empty string gives an empty array and so no links. Items are not trimmed, so
                // "A, B" stores " B". pacs is left unset.
                DataProvider.ExecuteNonQuery(tran, "INSERT INTO cauhinhcls (madv, maphong, tenmay, macls) SELECT DISTINCT $1, $2, $3, unnest(string_to_array($4, ','))",
                    madv, maphong, tenmay, insertList);
            });
            // The log call runs after ExecuteTransaction returns and is not part of tran.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "cauhinhcls", "Insert", madv + " " + maphong + ": " + insertList));
        }

        public void InsertCLSThuoc(string macls, string mahh, decimal soluong)
        {
            // Unlike the delete and update of clsthuoc, this writes no nhatky row.
            DataProvider.ExecuteNonQuery("INSERT INTO clsthuoc (macls, mahh, soluong) VALUES ($1, $2, $3)", macls, mahh, soluong);
        }

        // Takes the workstation's requests of the working day that it began and never performed back to requested.
        public void ReSetDaTH(string tenmay, DateTime ngaylv)
        {
            // Both sides are cast to date, so the time of day is ignored: ngaylv at 14:30 matches
            // requests of any hour on that day. Rows with dath other than 1, or on another
            // machine, are left alone.
            DataProvider.ExecuteNonQuery("UPDATE chidinhcls SET dath = 0, tenmay = NULL WHERE tenmay = $1 AND dath = 1 AND CAST(ngaykcb AS date) = CAST($2 AS date)", tenmay, ngaylv);
        }

        public void Update(Entity.CauHinhCLS objCauHinhCLS)
        {
            DataProvider.ExecuteNonQuery("UPDATE cauhinhcls SET pacs = $5" + May + " AND macls = $4",
                objCauHinhCLS.madv, objCauHinhCLS.maphong, objCauHinhCLS.tenmay, objCauHinhCLS.macls, objCauHinhCLS.pacs);
        }

        public void UpdateCLSThuoc(string macls, string mahh, decimal soluong, string taikhoan, string tenmay)
        {
            // A missing (macls, mahh) pair changes nothing, yet the log row is still written.
            DataProvider.ExecuteNonQuery("UPDATE clsthuoc SET soluong = $3 WHERE macls = $1 AND mahh = $2", macls, mahh, soluong);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "clsthuoc", "UpdateCLSThuoc", macls + " " + mahh + " " + soluong));
        }
    }
}
