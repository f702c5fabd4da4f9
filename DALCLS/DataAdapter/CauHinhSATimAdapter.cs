/*
 * Creates cauhinhsatim, seeds a kind's default rows, reads a kind's rows in thutu order and writes
 * back edited rows. The logged UpdateCauHinh overload saves all rows and then adds one nhatky row.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    // The measurements that a cardiac ultrasound form of the kind loai shows, in the order thutu.
    public class CauHinhSATimAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        // Adds the usual measurements to the kind where it has none.
        public void CreateData(int loai)
        {
            // The NOT EXISTS guard makes this a no-op once the kind has any row. For loai 2 with
            // no rows it adds eight rows, thutu 1..8 (IVSd through LA), with hienthi defaulting to
            // true; a kind with even one row gets none.
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhsatim (loai, thutu, chiso, donvi) SELECT $1, t.thutu, t.chiso, t.donvi FROM (VALUES (1, 'IVSd', 'mm'),"
                + " (2, 'LVIDd', 'mm'), (3, 'LVPWd', 'mm'), (4, 'LVIDs', 'mm'), (5, 'EF', '%'), (6, 'FS', '%'), (7, 'Ao', 'mm'), (8, 'LA', 'mm')) AS t (thutu, chiso, donvi)"
                + " WHERE NOT EXISTS (SELECT 1 FROM cauhinhsatim WHERE loai = $1)", loai);
        }

        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS cauhinhsatim (loai integer NOT NULL, thutu integer NOT NULL, chiso text, donvi text,"
                + " hienthi boolean NOT NULL DEFAULT true, PRIMARY KEY (loai, thutu))");
        }

        public DataTable GetData(int loai)
        {
            return DataProvider.GetTable("SELECT * FROM cauhinhsatim WHERE loai = $1 ORDER BY thutu", loai);
        }

        public void UpdateCauHinh(DataTable dt)
        {
            // The column names follow the placeholder order $1..$5. A dt row with no matching
            // (loai, thutu) changes nothing, and no rows are added.
            DataProvider.ExecuteEachRow("UPDATE cauhinhsatim SET chiso = $3, donvi = $4, hienthi = $5 WHERE loai = $1 AND thutu = $2", dt, "loai", "thutu", "chiso", "donvi", "hienthi");
        }

        public void UpdateCauHinh(DataTable dt, string taikhoan, string tenmay, string noidung)
        {
            UpdateCauHinh(dt);
            // The single log row is written after every row of dt has been applied.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "cauhinhsatim", "UpdateCauHinh", noidung));
        }
    }
}
