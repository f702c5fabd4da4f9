using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The queue numbers (cards) of a visit at a room and store, numbered within each day, and the samples taken on them.
    public class PsSttCLSAdpter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        private const string The = " WHERE mabn = $1 AND makb = $2 AND maphong = $3 AND kho = $4";
        private const string Them = "INSERT INTO pssttcls (mabn, makb, maphong, kho, stt, ngaydk, thangkt, namkt, giolaymau, manvlaymau) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)";

        private static object[] Values(Entity.PsSttCLS o, decimal stt, object giolaymau, string manvlaymau)
        {
            return new object[] { o.mabn, o.makb, o.maphong, o.kho ?? "", stt, o.ngaydk, o.thangkt, o.namkt, giolaymau, manvlaymau };
        }

        // Takes each card of the day back to the numbers 1, 2, ... of its room and store in the order of registration, in the period.
        public void DongBoSTT(DateTime ngaydk, string thangkt, string namkt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, "UPDATE pssttcls s SET stt = -n.so, thangkt = $2, namkt = $3 FROM (SELECT mabn, makb, maphong, kho, stt, row_number() OVER"
                    + " (PARTITION BY maphong, kho ORDER BY ngaydk, stt) AS so FROM pssttcls WHERE CAST(ngaydk AS date) = CAST($1 AS date)) n WHERE s.mabn = n.mabn AND s.makb = n.makb"
                    + " AND s.maphong = n.maphong AND s.kho = n.kho AND s.stt = n.stt", ngaydk, thangkt, namkt);
                DataProvider.ExecuteNonQuery(tran, "UPDATE pssttcls SET stt = -stt WHERE stt < 0");
            });
        }

        public DateTime GetNgayDK(string mabn, string makb, string maphong, string kho, decimal stt)
        {
            return Convert.ToDateTime(DataProvider.GetScalar("SELECT ngaydk FROM pssttcls" + The + " AND stt = $5", mabn, makb, maphong, kho, stt));
        }

        public decimal GetSTT(string mabn, string makb, string maphong, string kho, DateTime ngaydk)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT MAX(stt) FROM pssttcls" + The + " AND CAST(ngaydk AS date) = CAST($5 AS date)", mabn, makb, maphong, kho, ngaydk));
        }

        public void Insert(Entity.PsSttCLS objPsSttCLS)
        {
            DataProvider.ExecuteNonQuery(Them, Values(objPsSttCLS, objPsSttCLS.stt, null, null));
        }

        // Gives the visit the next number of the room and store on its day, sampled at giolaymau by manvLayMau, and sends the services of
        // dtDichVu (macls) that bschidinh requested to the room, in one transaction; where bschidinh is given, the visit's unsampled card there goes.
        public decimal Insert(Entity.PsSttCLS objPsSttCLS, string bschidinh, DataTable dtDichVu, DateTime giolaymau, string manvLayMau)
        {
            decimal stt = 0;
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                if (!string.IsNullOrEmpty(bschidinh))
                {
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM pssttcls" + The + " AND giolaymau IS NULL", objPsSttCLS.mabn, objPsSttCLS.makb, objPsSttCLS.maphong, objPsSttCLS.kho ?? "");
                }
                stt = Convert.ToDecimal(DataProvider.GetScalar(tran, "SELECT COALESCE(MAX(stt), 0) + 1 FROM pssttcls WHERE maphong = $1 AND kho = $2 AND CAST(ngaydk AS date) = CAST($3 AS date)",
                    objPsSttCLS.maphong, objPsSttCLS.kho ?? "", objPsSttCLS.ngaydk));
                DataProvider.ExecuteNonQuery(tran, Them, Values(objPsSttCLS, stt, giolaymau, manvLayMau));
                foreach (DataRow row in dtDichVu.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET maphong = $3 WHERE mabn = $1 AND makb = $2 AND macls = $4 AND bschidinh IS NOT DISTINCT FROM $5",
                        objPsSttCLS.mabn, objPsSttCLS.makb, objPsSttCLS.maphong, row["macls"], bschidinh);
                }
            });
            objPsSttCLS.stt = stt;
            return stt;
        }

        // Undoes the sampling on the card: its time, the samples of dtDichVu (macls) and their requests by bschidinh going back to requested.
        // hotenbn describes it in the nhatky row.
        public void UpdateBoLayMau(Entity.PsSttCLS objPsSttCLS, string bschidinh, DataTable dtDichVu, string taikhoan, string tenmay, string hotenbn, DateTime ngaykcb)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, "UPDATE pssttcls SET giolaymau = NULL, manvlaymau = NULL" + The + " AND stt = $5", objPsSttCLS.mabn, objPsSttCLS.makb,
                    objPsSttCLS.maphong, objPsSttCLS.kho ?? "", objPsSttCLS.stt);
                foreach (DataRow row in dtDichVu.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM psmauxn WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND macls = $4", objPsSttCLS.mabn, objPsSttCLS.makb, ngaykcb, row["macls"]);
                    DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = 0 WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND macls = $4 AND bschidinh IS NOT DISTINCT FROM $5"
                        + " AND dath = 1", objPsSttCLS.mabn, objPsSttCLS.makb, ngaykcb, row["macls"], bschidinh);
                }
            });
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pssttcls", "UpdateBoLayMau",
                string.Format("{0} {1}, {2}, {3} {4} {5}, {6:dd/MM/yyyy HH:mm}", objPsSttCLS.mabn, hotenbn, objPsSttCLS.makb, objPsSttCLS.maphong, objPsSttCLS.kho, objPsSttCLS.stt, ngaykcb)));
        }

        // Records the sampling on the card at giolaymau by manvLayMau: the samples of dtDichVu (macls), and their requests by bschidinh being performed.
        public void UpdateLayMau2(Entity.PsSttCLS objPsSttCLS, string bschidinh, DataTable dtDichVu, DateTime giolaymau, DateTime ngaykcb, string manvLayMau)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, "UPDATE pssttcls SET giolaymau = $6, manvlaymau = $7" + The + " AND stt = $5", objPsSttCLS.mabn, objPsSttCLS.makb,
                    objPsSttCLS.maphong, objPsSttCLS.kho ?? "", objPsSttCLS.stt, giolaymau, manvLayMau);
                new PsMauXNAdapter().Insert(objPsSttCLS.mabn, objPsSttCLS.makb, ngaykcb, giolaymau, objPsSttCLS.thangkt, objPsSttCLS.namkt, dtDichVu, tran);
                foreach (DataRow row in dtDichVu.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "UPDATE chidinhcls SET dath = 1 WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND macls = $4 AND bschidinh IS NOT DISTINCT FROM $5"
                        + " AND dath = 0", objPsSttCLS.mabn, objPsSttCLS.makb, ngaykcb, row["macls"], bschidinh);
                }
            });
        }
    }
}
