/*
 * Maintains dmmotabenhly, a tree of description templates in which macha names the parent and stt
 * gives the place among siblings. Removal is soft: UpdateXoa sets xoa, and Exists and the lists
 * built on DanhSach skip such rows, while Delete removes the row for good. A parent is compared
 * through COALESCE(macha, ''), so a null or empty parent means the top level. The Update overload
 * that takes an account and machine name, and UpdateXoa, also write a log row through
 * objNhatKyAdapter.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class DmMotaBenhlyAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Ends in a WHERE clause, so callers add conditions with AND.
        /// </summary>
        private const string DanhSach = "SELECT mamt, tenmt, macha, stt, diengiai1 FROM dmmotabenhly WHERE NOT xoa";

        public void Delete(Entity.DmMotaBenhly objDmMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM dmmotabenhly WHERE mamt = $1", objDmMotaBenhly.mamt);
        }

        public bool Exists(string mamt)
        {
            // A removed template counts as absent.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dmmotabenhly WHERE mamt = $1 AND NOT xoa)", mamt);
        }

        public DataTable GetData()
        {
            // NULLS FIRST puts top-level templates, which have no macha, first; children follow,
            // grouped by parent and ordered by stt.
            return DataProvider.GetTable(DanhSach + " ORDER BY macha NULLS FIRST, stt");
        }

        // The templates under the parent value.
        public DataTable GetData(object value)
        {
            // Convert.ToString turns a null value into an empty string, which matches templates
            // whose macha is null or empty. For example, null and "" both list the top level,
            // while "A" lists the children of A.
            return DataProvider.GetTable(DanhSach + " AND COALESCE(macha, '') = $1 ORDER BY stt", Convert.ToString(value));
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable(DanhSach + " AND mamt = $1", filter.ToString());
        }

        public string GetMaxBy(object value)
        {
            return DataProvider.NextCode("dmmotabenhly", "mamt", value.ToString());
        }

        // The highest place in the order under the parent value.
        public decimal GetMaxSTT(object value)
        {
            // Removed templates are counted too, so a new place goes above theirs; with no
            // template under the parent, MAX returns SQL null.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT MAX(stt) FROM dmmotabenhly WHERE COALESCE(macha, '') = $1", Convert.ToString(value)));
        }

        public string GetTenMT(string mamt)
        {
            // Does not filter on xoa, so the names of removed templates still resolve.
            return Convert.ToString(DataProvider.GetScalar("SELECT tenmt FROM dmmotabenhly WHERE mamt = $1", mamt));
        }

        public void Insert(Entity.DmMotaBenhly objDmMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmmotabenhly (mamt, tenmt, macha, stt, diengiai1) VALUES ($1, $2, $3, $4, $5)",
                objDmMotaBenhly.mamt, objDmMotaBenhly.tenmt, objDmMotaBenhly.macha, objDmMotaBenhly.stt, objDmMotaBenhly.diengiai1);
        }

        public void Insert(string mamt, string tenmt, string diengiai1)
        {
            // Sets no macha or stt.
            DataProvider.ExecuteNonQuery("INSERT INTO dmmotabenhly (mamt, tenmt, diengiai1) VALUES ($1, $2, $3)", mamt, tenmt, diengiai1);
        }

        // Gives two templates under parent their new places in the order.
        public void Order(object parent, object value1, decimal stt1, object value2, decimal stt2)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Both updates run in one transaction; a mamt that is not under parent is left as
                // it was.
                DataProvider.ExecuteNonQuery(tran, "UPDATE dmmotabenhly SET stt = $3 WHERE COALESCE(macha, '') = $1 AND mamt = $2", Convert.ToString(parent), value1.ToString(), stt1);
                DataProvider.ExecuteNonQuery(tran, "UPDATE dmmotabenhly SET stt = $3 WHERE COALESCE(macha, '') = $1 AND mamt = $2", Convert.ToString(parent), value2.ToString(), stt2);
            });
        }

        public void Update(Entity.DmMotaBenhly objDmMotaBenhly)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmmotabenhly SET tenmt = $2, macha = $3, stt = $4, diengiai1 = $5 WHERE mamt = $1",
                objDmMotaBenhly.mamt, objDmMotaBenhly.tenmt, objDmMotaBenhly.macha, objDmMotaBenhly.stt, objDmMotaBenhly.diengiai1);
        }

        public void Update(Entity.DmMotaBenhly objDmMotaBenhly, string taikhoan, string tenmay)
        {
            Update(objDmMotaBenhly);
            // Logged after the update, with action Update and the code and name.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmmotabenhly", "Update", objDmMotaBenhly.mamt + " " + objDmMotaBenhly.tenmt));
        }

        // Marks the template removed; it stays for the descriptions already written with it.
        public void UpdateXoa(Entity.DmMotaBenhly objDmMotaBenhly, string taikhoan, string tenmay)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmmotabenhly SET xoa = true WHERE mamt = $1", objDmMotaBenhly.mamt);
            // Logged as UpdateXoa, with the code and name.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmmotabenhly", "UpdateXoa", objDmMotaBenhly.mamt + " " + objDmMotaBenhly.tenmt));
        }
    }
}
