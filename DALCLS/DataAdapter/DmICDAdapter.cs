/*
 * Reads the ICD tables (chapters, groups and codes) and keeps each staff member's chosen codes in
 * icdchon. GetICD joins code to group to chapter. GetICDChon2 lists every code with a chon flag
 * for one member, and InsertICDChon saves such a table back by replacing that member's whole list
 * inside one transaction.
 */
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class DmICDAdapter
    {
        public DataTable GetAllNhomICD()
        {
            return DataProvider.GetTable("SELECT manhom, tennhom, machuong FROM dmnhomicd ORDER BY manhom");
        }

        public DataTable GetChuongICD()
        {
            return DataProvider.GetTable("SELECT machuong, tenchuong FROM dmchuongicd ORDER BY machuong");
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT maicd, tenicd, manhom FROM dmicd ORDER BY maicd");
        }

        public DataTable GetICD()
        {
            // Left joins keep codes with no group, and groups with no chapter, with null names.
            return DataProvider.GetTable("SELECT i.maicd, i.tenicd, n.manhom, n.tennhom, c.machuong, c.tenchuong FROM dmicd i"
                + " LEFT JOIN dmnhomicd n ON n.manhom = i.manhom LEFT JOIN dmchuongicd c ON c.machuong = n.machuong ORDER BY i.maicd");
        }

        public DataTable GetICDChon(string manv)
        {
            return DataProvider.GetTable("SELECT i.maicd, i.tenicd FROM icdchon c JOIN dmicd i ON i.maicd = c.maicd WHERE c.manv = $1 ORDER BY i.maicd", manv);
        }

        // Every code, with chon true for those the staff member keeps at hand.
        public DataTable GetICDChon2(string manv)
        {
            // manv sits in the join condition rather than in WHERE, so codes the member did not
            // choose still appear, with chon false, instead of dropping out.
            return DataProvider.GetTable("SELECT i.maicd, i.tenicd, c.maicd IS NOT NULL AS chon FROM dmicd i"
                + " LEFT JOIN icdchon c ON c.maicd = i.maicd AND c.manv = $1 ORDER BY i.maicd", manv);
        }

        public void InsertICDChon(DataTable dt, string manv)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Clears the member's list first, so the inserts below replace it rather than add
                // to it.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM icdchon WHERE manv = $1", manv);
                // When the chon column exists, only rows with chon true are saved; without it, the
                // empty filter makes Select return every row.
                foreach (DataRow row in dt.Select(dt.Columns.Contains("chon") ? "chon = true" : ""))
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO icdchon (manv, maicd) VALUES ($1, $2)", manv, row["maicd"]);
                }
            });
        }
    }
}
