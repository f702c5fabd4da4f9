/*
 * Manages the diagnosis list dmbenhly, where each entry (mabl) belongs to a service (macls) and a
 * kind (maloai) and is sorted by stt. Removal is normally a flag (xoa) that the BenhLy query
 * hides, while Delete removes the row outright. For each staff member (manv), benhlychon holds the
 * entries they chose. Column helpers change the table's shape at run time, and some writes add a
 * nhatky row through the shared NhatKyAdapter.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class DmBenhLyAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Every query built on this string skips entries flagged xoa.
        /// </summary>
        private const string BenhLy = "SELECT * FROM dmbenhly WHERE NOT xoa";
        /// <summary>
        /// Ends in ORDER BY, so it must be the last piece of a query; $1–$3 are madv, maphong and
        /// tenmay.
        /// </summary>
        private const string May = " AND macls IN (SELECT macls FROM cauhinhcls WHERE madv = $1 AND maphong = $2 AND tenmay = $3) ORDER BY macls, stt";

        public void AddColumn(string colName, string type, string len)
        {
            // IF NOT EXISTS makes a repeat call change nothing, and the name goes through
            // QuoteName before being joined into the statement.
            DataProvider.ExecuteNonQuery("ALTER TABLE dmbenhly ADD COLUMN IF NOT EXISTS " + DataProvider.QuoteName(colName) + " " + DataProvider.ColumnType(type, len));
        }

        public void AlterColumn(string colName, string type, string len)
        {
            // Unlike AddColumn, this has no IF EXISTS, so PostgreSQL raises an error when the
            // column is absent.
            DataProvider.ExecuteNonQuery("ALTER TABLE dmbenhly ALTER COLUMN " + DataProvider.QuoteName(colName) + " TYPE " + DataProvider.ColumnType(type, len));
        }

        // The services among macls (comma-separated) that have diagnoses of the kind maloai, comma-separated.
        public string ArrayMaCLS(string maloai, string macls)
        {
            // For example, macls "A,B,C" where only A and C have entries of maloai gives A and C
            // joined by a comma. No match gives NULL, which Convert.ToString turns into an empty
            // string. Spaces after commas are not trimmed, so "A, B" looks for " B".
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(DISTINCT macls, ',') FROM dmbenhly WHERE NOT xoa AND maloai = $1"
                + " AND macls = ANY (string_to_array($2, ','))", maloai, macls));
        }

        public Boolean CheckColumnFolder()
        {
            return DataProvider.ColumnExists("dmbenhly", "folder");
        }

        public void Delete(Entity.DmBenhLy objDmBenhLy)
        {
            // Removes the row itself, unlike UpdateXoa.
            DataProvider.ExecuteNonQuery("DELETE FROM dmbenhly WHERE mabl = $1", objDmBenhLy.mabl);
        }

        public bool Exists(string mabl)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dmbenhly WHERE mabl = $1 AND NOT xoa)", mabl);
        }

        public DataTable GetCauHinhBenhLy(string manv)
        {
            // manv sits in the ON clause so that every entry still appears, with chon false where
            // the staff member did not pick it.
            return DataProvider.GetTable("SELECT b.*, c.mabl IS NOT NULL AS chon FROM dmbenhly b LEFT JOIN benhlychon c ON c.mabl = b.mabl AND c.manv = $1"
                + " WHERE NOT b.xoa ORDER BY b.macls, b.stt", manv);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(BenhLy + " ORDER BY macls, stt");
        }

        // The diagnoses of the service value.
        public DataTable GetData(object value)
        {
            return DataProvider.GetTable(BenhLy + " AND macls = $1 ORDER BY stt", value.ToString());
        }

        // The diagnoses of the service value and the kind condition.
        public DataTable GetData(object value, string condition)
        {
            return DataProvider.GetTable(BenhLy + " AND macls = $1 AND maloai = $2 ORDER BY stt", value.ToString(), condition);
        }

        // The same, among those that the staff member keeps at hand.
        public DataTable GetData(object value, string condition, string manv)
        {
            return DataProvider.GetTable(BenhLy + " AND macls = $1 AND maloai = $2 AND mabl IN (SELECT mabl FROM benhlychon WHERE manv = $3) ORDER BY stt",
                value.ToString(), condition, manv);
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable(BenhLy + " AND mabl = $1", filter.ToString());
        }

        public DataTable GetDataIn(string madv, string maphong, string tenmay)
        {
            return DataProvider.GetTable(BenhLy + May, madv, maphong, tenmay);
        }

        // The same; flag takes the removed ones too.
        public DataTable GetDataIn(string madv, string maphong, string tenmay, Boolean flag)
        {
            // (NOT xoa OR $4) is true for every row when $4 is true, and reduces to NOT xoa when
            // it is false.
            return DataProvider.GetTable("SELECT * FROM dmbenhly WHERE (NOT xoa OR $4)" + May, madv, maphong, tenmay, flag);
        }

        public string GetMaxBy(Object value)
        {
            return DataProvider.NextCode("dmbenhly", "mabl", value.ToString());
        }

        public void Insert(Entity.DmBenhLy objDmBenhLy)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmbenhly (mabl, tenbl, maloai, macls, stt) VALUES ($1, $2, $3, $4, $5)",
                objDmBenhLy.mabl, objDmBenhLy.tenbl, objDmBenhLy.maloai, objDmBenhLy.macls, objDmBenhLy.stt);
        }

        public bool MaCLS(string macls)
        {
            // True when the service has at least one entry not flagged xoa.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (" + BenhLy + " AND macls = $1)", macls);
        }

        public void Update(Entity.DmBenhLy objDmBenhLy)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmbenhly SET tenbl = $2, maloai = $3, macls = $4, stt = $5 WHERE mabl = $1",
                objDmBenhLy.mabl, objDmBenhLy.tenbl, objDmBenhLy.maloai, objDmBenhLy.macls, objDmBenhLy.stt);
        }

        public void Update(Entity.DmBenhLy objDmBenhLy, string taikhoan, string tenmay)
        {
            Update(objDmBenhLy);
            // The log row follows the update, with the text mabl, a space, and tenbl.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmbenhly", "Update", objDmBenhLy.mabl + " " + objDmBenhLy.tenbl));
        }

        public void UpdateCauHinh(DataTable dt, string manv)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // All of the staff member's picks are cleared first and then rewritten from dt, on
                // the same tran.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM benhlychon WHERE manv = $1", manv);
                // When dt has no chon column, Select with an empty filter returns every row, so
                // all of them become picks.
                foreach (DataRow row in dt.Select(dt.Columns.Contains("chon") ? "chon = true" : ""))
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO benhlychon (manv, mabl) VALUES ($1, $2)", manv, row["mabl"]);
                }
            });
        }

        public void UpdateSTT(DataTable dt)
        {
            // Each row's mabl and stt fill $1 and $2.
            DataProvider.ExecuteEachRow("UPDATE dmbenhly SET stt = $2 WHERE mabl = $1", dt, "mabl", "stt");
        }

        // Marks the diagnosis removed; it stays for the results already written with it.
        public void UpdateXoa(Entity.DmBenhLy objDmBenhLy)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmbenhly SET xoa = true WHERE mabl = $1", objDmBenhLy.mabl);
        }

        public void UpdateXoa(Entity.DmBenhLy objDmBenhLy, string taikhoan, string tenmay)
        {
            UpdateXoa(objDmBenhLy);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmbenhly", "UpdateXoa", objDmBenhLy.mabl + " " + objDmBenhLy.tenbl));
        }
    }
}
