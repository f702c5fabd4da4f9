/*
 * Keeps, per machine, which tests (macls) are performed and by which manv, in cauhinhthuchienxn.
 * It reads them with test names, or as the distinct manv of one kind. Insert replaces the whole
 * set in a transaction and then logs.
 */
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class CauHinhThucHienXNMayTinhAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        public DataTable GetData(string tenmay)
        {
            return DataProvider.GetTable("SELECT h.macls, c.tencls, h.manv FROM cauhinhthuchienxn h LEFT JOIN dmcls c ON c.macls = h.macls WHERE h.tenmay = $1 ORDER BY h.macls", tenmay);
        }

        public DataTable GetNhanVien(string tenmay, string maloai)
        {
            // The inner joins drop tests missing from dmcls and manv missing from dmnhanvien, and
            // DISTINCT merges a manv listed for several tests. A null holot or ten makes hoten
            // null, since || with null yields null.
            return DataProvider.GetTable("SELECT DISTINCT n.manv, n.holot || ' ' || n.ten AS hoten FROM cauhinhthuchienxn h JOIN dmcls c ON c.macls = h.macls"
                + " JOIN dmnhanvien n ON n.manv = h.manv WHERE h.tenmay = $1 AND c.maloai = $2 ORDER BY n.manv", tenmay, maloai);
        }

        // Puts the tests of dt (macls, manv) in place of the workstation's, and logs stNoiDungNhatKy under the account.
        public void Insert(DataTable dt, string tenmay, string taikhoan, string stNoiDungNhatKy)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                // Deleting first is what makes dt replace the machine's set rather than add to it;
                // dt must have macls and manv columns.
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM cauhinhthuchienxn WHERE tenmay = $1", tenmay);
                foreach (DataRow row in dt.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO cauhinhthuchienxn (tenmay, macls, manv) VALUES ($1, $2, $3)", tenmay, row["macls"], row["manv"]);
                }
            });
            // The log call runs after ExecuteTransaction returns and is not part of tran.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "cauhinhthuchienxn", "Insert", stNoiDungNhatKy));
        }
    }
}
