using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    // The samples taken for a visit's tests, and the reagents issued from the laboratory stock for them.
    public class PsMauXNAdapter
    {
        // What the services of dtDichVu (macls) need of each reagent, through their sample kinds, as $5 (a text array).
        private const string CanDung = "SELECT q.mahh, SUM(q.soluong) AS soluong FROM dmcls d JOIN quidoimau q ON q.mamau = d.mamau WHERE d.macls = ANY ($5) GROUP BY q.mahh";

        public void AddColumn()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE psmauxn ADD COLUMN IF NOT EXISTS sdmau numeric NOT NULL DEFAULT 0");
        }

        // Whether the period's stock holds enough of each reagent that the services of dtDichVu need, less what was already issued for the visit.
        public bool CheckHoaChat(string mabn, string makb, string thangkt, string namkt, DateTime ngaykcb, DataTable dtDichVu)
        {
            string[] macls = Array.ConvertAll(dtDichVu.Select(), row => row["macls"].ToString());
            return (bool)DataProvider.GetScalar("SELECT NOT EXISTS (SELECT 1 FROM (" + CanDung + ") n WHERE n.soluong - (SELECT COALESCE(SUM(h.soluong), 0) FROM hoachatxn h"
                + " WHERE h.mabn = $1 AND h.makb = $2 AND h.ngaykcb = $6 AND h.mahh = n.mahh) > (SELECT COALESCE(SUM(k.toncuoi), 0) FROM pstonkhoxn k WHERE k.mahh = n.mahh"
                + " AND k.thangkt = $3 AND k.namkt = $4))", mabn, makb, thangkt, namkt, macls, ngaykcb);
        }

        // Issues the reagents of dtHoaChat (makho, mahh, soluong) for the visit on the caller's transaction: the stock of the period goes down by them.
        public void DuyetXuatKho(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt, DataTable dtHoaChat, NpgsqlTransaction transaction)
        {
            foreach (DataRow row in dtHoaChat.Rows)
            {
                DataProvider.ExecuteNonQuery(transaction, "INSERT INTO hoachatxn (mabn, makb, ngaykcb, ngaylv, thangkt, namkt, makho, mahh, soluong) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)",
                    mabn, makb, ngaykcb, ngaylv, thangkt, namkt, row["makho"], row["mahh"], row["soluong"]);
                if (DataProvider.ExecuteNonQuery(transaction, "UPDATE pstonkhoxn SET xuat = xuat + $5, toncuoi = toncuoi - $5 WHERE ctid = (SELECT ctid FROM pstonkhoxn WHERE thangkt = $1"
                    + " AND namkt = $2 AND makho = $3 AND mahh = $4 AND toncuoi >= $5 ORDER BY handung LIMIT 1)", thangkt, namkt, row["makho"], row["mahh"], row["soluong"]) == 0)
                {
                    throw new InvalidOperationException("Không đủ tồn kho: " + row["makho"] + " " + row["mahh"]);
                }
            }
        }

        public void FixSizeColumnSDMau()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE psmauxn ALTER COLUMN sdmau TYPE numeric");
        }

        public DataTable GetHoaChat(DateTime ngayxn)
        {
            return DataProvider.GetTable("SELECT h.mahh, t.tenhh, t.dvt, SUM(h.soluong) AS soluong FROM hoachatxn h LEFT JOIN dmthuoc t ON t.mahh = h.mahh"
                + " WHERE CAST(h.ngaylv AS date) = CAST($1 AS date) GROUP BY h.mahh, t.tenhh, t.dvt ORDER BY h.mahh", ngayxn);
        }

        public DataTable GetHoaChat(string mabn, string makb, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT h.*, t.tenhh FROM hoachatxn h LEFT JOIN dmthuoc t ON t.mahh = h.mahh WHERE h.mabn = $1 AND h.makb = $2 AND h.thangkt = $3"
                + " AND h.namkt = $4 ORDER BY h.ngaylv, h.mahh", mabn, makb, thangkt, namkt);
        }

        public DataTable GetTheKho(string mahh, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT * FROM hoachatxn WHERE mahh = $1 AND thangkt = $2 AND namkt = $3 ORDER BY ngaylv", mahh, thangkt, namkt);
        }

        public DataTable GetTheKho(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT k.mahh, t.tenhh, SUM(k.tondau) AS tondau, SUM(k.nhap) AS nhap, SUM(k.xuat) AS xuat, SUM(k.toncuoi) AS toncuoi FROM pstonkhoxn k"
                + " LEFT JOIN dmthuoc t ON t.mahh = k.mahh WHERE k.thangkt = $1 AND k.namkt = $2 GROUP BY k.mahh, t.tenhh ORDER BY k.mahh", thangkt, namkt);
        }

        // Records a taken sample for each service of dtDichVu (macls), of its sample kind, on the caller's transaction.
        public void Insert(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt, DataTable dtDichVu, NpgsqlTransaction transaction)
        {
            foreach (DataRow row in dtDichVu.Rows)
            {
                DataProvider.ExecuteNonQuery(transaction, "INSERT INTO psmauxn (mabn, makb, ngaykcb, macls, mamau, laymau, ngaylv, thangkt, namkt) SELECT $1, $2, $3, $4, mamau, 1, $5, $6, $7"
                    + " FROM dmcls WHERE macls = $4", mabn, makb, ngaykcb, row["macls"], ngaylv, thangkt, namkt);
            }
        }
    }
}
