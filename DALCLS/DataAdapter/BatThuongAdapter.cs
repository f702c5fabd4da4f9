/*
 * Keeps the dmbatthuong catalogue, whose rows each belong to one workstation (madv, maphong,
 * tenmay), and writes it through DataProvider with positional $n parameters. The Delete and Update
 * overloads that take an account and a machine name first make the plain change. They then add a
 * nhatky row through NhatKyAdapter, as a second, separate call.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class BatThuongAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS dmbatthuong (mabt text PRIMARY KEY, tenbt text, madv text, maphong text, tenmay text)");
        }

        public void Delete(Entity.DmBatThuong objBatThuong)
        {
            // Only mabt is matched, so an absent code deletes nothing and raises no error.
            DataProvider.ExecuteNonQuery("DELETE FROM dmbatthuong WHERE mabt = $1", objBatThuong.mabt);
        }

        public void Delete(Entity.DmBatThuong objBatThuong, string taikhoan, string tenmay)
        {
            Delete(objBatThuong);
            // The logged text is the code and the name joined by a space; for example, mabt "01"
            // and tenbt "Noise" log "01 Noise".
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmbatthuong", "Delete", objBatThuong.mabt + " " + objBatThuong.tenbt));
        }

        public DataTable GetData(string madv, string maphong, string tenmay)
        {
            return DataProvider.GetTable("SELECT * FROM dmbatthuong WHERE madv = $1 AND maphong = $2 AND tenmay = $3 ORDER BY mabt", madv, maphong, tenmay);
        }

        public string GetMaxBy(object value)
        {
            // value.ToString() runs before the query, so a null value throws a
            // NullReferenceException here.
            return DataProvider.NextCode("dmbatthuong", "mabt", value.ToString());
        }

        public void Insert(Entity.DmBatThuong objBatThuong)
        {
            // mabt is the primary key, so inserting a code that is already present fails with a
            // key violation.
            DataProvider.ExecuteNonQuery("INSERT INTO dmbatthuong (mabt, tenbt, madv, maphong, tenmay) VALUES ($1, $2, $3, $4, $5)",
                objBatThuong.mabt, objBatThuong.tenbt, objBatThuong.madv, objBatThuong.maphong, objBatThuong.tenmay);
        }

        public void Update(Entity.DmBatThuong objBatThuong)
        {
            // $1 is the key in the WHERE clause and $2..$5 are the new values, so the argument
            // list must keep this order; mabt itself never changes.
            DataProvider.ExecuteNonQuery("UPDATE dmbatthuong SET tenbt = $2, madv = $3, maphong = $4, tenmay = $5 WHERE mabt = $1",
                objBatThuong.mabt, objBatThuong.tenbt, objBatThuong.madv, objBatThuong.maphong, objBatThuong.tenmay);
        }

        public void Update(Entity.DmBatThuong objBatThuong, string taikhoan, string tenmay)
        {
            Update(objBatThuong);
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "dmbatthuong", "Update", objBatThuong.mabt + " " + objBatThuong.tenbt));
        }
    }
}
