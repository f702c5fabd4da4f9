/*
 * Maintains phimmacdinh, the default films of each service, keyed by macls and maphim, each with a
 * quantity soluong, a shot count lanchup and a kind loai. Reads share the PhimMacDinh select,
 * which joins the service and film names. The schema methods add lanchup and loai, change maphim
 * to text, fill null kinds with XQ and delete rows whose service or film has left the catalogs.
 * The Delete and Update overloads that take an account and workstation also write a nhatky row.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class PhimMacDinhAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// The left joins keep defaults whose service or film has gone from the catalogs, with null
        /// names; callers append the WHERE and ORDER BY.
        /// </summary>
        private const string PhimMacDinh = "SELECT p.*, c.tencls, d.tenphim FROM phimmacdinh p LEFT JOIN dmcls c ON c.macls = p.macls LEFT JOIN dmphim d ON d.maphim = p.maphim";

        public void AddColumnLanChup()
        {
            // NOT NULL DEFAULT 1 gives existing rows a shot count of 1, and IF NOT EXISTS makes
            // repeated runs do nothing.
            DataProvider.ExecuteNonQuery("ALTER TABLE phimmacdinh ADD COLUMN IF NOT EXISTS lanchup numeric NOT NULL DEFAULT 1");
        }

        // The services among macls, a comma-separated list, that have default films, as a comma-separated list.
        public string ArrayMaCLS(string macls)
        {
            // The input is split on commas and each code is matched exactly, so spaces around a
            // code prevent a match. DISTINCT drops repeats, and when nothing matches string_agg
            // gives null, which Convert.ToString turns into an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(DISTINCT macls, ',') FROM phimmacdinh WHERE macls = ANY (string_to_array($1, ','))", macls));
        }

        public void CreateColumnLoai()
        {
            // The column is nullable, so existing rows hold null until UpdateDefaultLoai runs.
            DataProvider.ExecuteNonQuery("ALTER TABLE phimmacdinh ADD COLUMN IF NOT EXISTS loai text");
        }

        public void Delete(Entity.PhimMacDinh objPhimMacDinh)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM phimmacdinh WHERE macls = $1 AND maphim = $2", objPhimMacDinh.macls, objPhimMacDinh.maphim);
        }

        public void Delete(Entity.PhimMacDinh objPhimMacDinh, string taikhoan, string tenmay)
        {
            Delete(objPhimMacDinh);
            // The log entry is macls and maphim joined by a space; it is written after the delete,
            // even when no row matched.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "phimmacdinh", "Delete", objPhimMacDinh.macls + " " + objPhimMacDinh.maphim));
        }

        public void DeleteNotExist()
        {
            // Removes rows whose service is no longer in dmcls or whose film is no longer in
            // dmphim.
            DataProvider.ExecuteNonQuery("DELETE FROM phimmacdinh WHERE macls NOT IN (SELECT macls FROM dmcls) OR maphim NOT IN (SELECT maphim FROM dmphim)");
        }

        public void DoiDoRongMaPhim()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE phimmacdinh ALTER COLUMN maphim TYPE text");
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable(PhimMacDinh + " ORDER BY p.macls, p.maphim");
        }

        public DataTable GetData(string loai)
        {
            // Rows with a null loai are left out until UpdateDefaultLoai fills them.
            return DataProvider.GetTable(PhimMacDinh + " WHERE p.loai = $1 ORDER BY p.macls, p.maphim", loai);
        }

        public DataTable GetDataBy(object filter)
        {
            // A null filter throws when ToString is called on it.
            return DataProvider.GetTable(PhimMacDinh + " WHERE p.macls = $1 ORDER BY p.maphim", filter.ToString());
        }

        public DataTable GetDataBy(object value, string loai)
        {
            return DataProvider.GetTable(PhimMacDinh + " WHERE p.macls = $1 AND p.loai = $2 ORDER BY p.maphim", value.ToString(), loai);
        }

        public decimal GetLanChup(string macls, string maphim)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT lanchup FROM phimmacdinh WHERE macls = $1 AND maphim = $2", macls, maphim));
        }

        public void Insert(Entity.PhimMacDinh objPhimMacDinh)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO phimmacdinh (macls, maphim, soluong, lanchup, loai) VALUES ($1, $2, $3, $4, $5)",
                objPhimMacDinh.macls, objPhimMacDinh.maphim, objPhimMacDinh.soluong, objPhimMacDinh.lanchup, objPhimMacDinh.loai);
        }

        public void Update(Entity.PhimMacDinh objPhimMacDinh)
        {
            // The pair macls and maphim is the key and cannot change; an unmatched pair updates
            // nothing.
            DataProvider.ExecuteNonQuery("UPDATE phimmacdinh SET soluong = $3, lanchup = $4, loai = $5 WHERE macls = $1 AND maphim = $2",
                objPhimMacDinh.macls, objPhimMacDinh.maphim, objPhimMacDinh.soluong, objPhimMacDinh.lanchup, objPhimMacDinh.loai);
        }

        public void Update(Entity.PhimMacDinh objPhimMacDinh, string taikhoan, string tenmay)
        {
            Update(objPhimMacDinh);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "phimmacdinh", "Update", objPhimMacDinh.macls + " " + objPhimMacDinh.maphim));
        }

        // Films without a kind are X-ray films.
        public void UpdateDefaultLoai()
        {
            // Only null kinds are changed, so kinds that are already set stay as they are.
            DataProvider.ExecuteNonQuery("UPDATE phimmacdinh SET loai = 'XQ' WHERE loai IS NULL");
        }
    }
}
