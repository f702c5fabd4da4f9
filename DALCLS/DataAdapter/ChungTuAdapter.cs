using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class ChungTuAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        private const string Ky = " WHERE thangkt = $1 AND namkt = $2";
        private const string Them = "INSERT INTO chungtu (sohd, kyhieu, loai, makh, ngay, tenmay, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8)";
        private const string Sua = "UPDATE chungtu SET kyhieu = $2, loai = $3, makh = $4, ngay = $5, tenmay = $6, thangkt = $7, namkt = $8 WHERE sohd = $1";

        // Whether the customer or unit has a voucher of the book and kind in the period that it has not received.
        public Boolean CheckChuaNhan(string thangkt, string namkt, string kyhieu, string makh, decimal loai)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM chungtu" + Ky + " AND kyhieu = $3 AND makh = $4 AND loai = $5 AND NOT danhan)",
                thangkt, namkt, kyhieu, makh, loai);
        }

        public bool CheckSoHD(String sohd)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM chungtu WHERE sohd = $1)", sohd);
        }

        public DataTable GetChungTuXuatDieuVe(String thangkt, String namkt, string kyhieu)
        {
            return DataProvider.GetTable("SELECT * FROM chungtu" + Ky + " AND kyhieu = $3 AND loai = 3 ORDER BY ngay, sohd", thangkt, namkt, kyhieu);
        }

        public DataTable GetDataBy(String makh, String thangkt, String namkt)
        {
            return DataProvider.GetTable("SELECT * FROM chungtu WHERE makh = $3 AND thangkt = $1 AND namkt = $2 ORDER BY ngay, sohd", thangkt, namkt, makh);
        }

        // The lines of the voucher filter.
        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT ct.*, t.tenhh FROM chungtuct ct LEFT JOIN dmthuoc t ON t.mahh = ct.mahh WHERE ct.sohd = $1 ORDER BY ct.mahh", filter.ToString());
        }

        // The next number of the workstation's vouchers of the period: tenmay, thangkt and namkt, then a sequence.
        public String GetMaxSoHD(String tenmay, String thangkt, String namkt)
        {
            return DataProvider.NextCode("chungtu", "sohd", tenmay + thangkt + namkt);
        }

        // Writes the voucher and, where dt is given, its lines in one transaction; the lines of dtOld go first.
        private void Write(string sql, Entity.ChungTu objChungTu, DataTable dt, DataTable dtOld)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, sql, objChungTu.sohd, objChungTu.kyhieu, objChungTu.loai, objChungTu.makh, objChungTu.ngay, objChungTu.tenmay,
                    objChungTu.thangkt, objChungTu.namkt);
                foreach (DataRow row in dtOld.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "DELETE FROM chungtuct WHERE sohd = $1 AND mahh = $2", objChungTu.sohd, row["mahh"]);
                }
                foreach (DataRow row in dt.Rows)
                {
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO chungtuct (sohd, mahh, soluong, giaxuat, handung, solo, mabn, makb, macls) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9)",
                        objChungTu.sohd, row["mahh"], row["soluong"], row["giaxuat"], row["handung"], row["solo"],
                        dt.Columns.Contains("mabn") ? row["mabn"] : null, dt.Columns.Contains("makb") ? row["makb"] : null, dt.Columns.Contains("macls") ? row["macls"] : null);
                }
            });
        }

        public void Insert(Entity.ChungTu objChungTu, DataTable dt)
        {
            Write(Them, objChungTu, dt, new DataTable());
        }

        public void InsertXQ(Entity.ChungTu objChungTu, DataTable dt)
        {
            objChungTu.kyhieu = "XQ";
            Insert(objChungTu, dt);
        }

        // Marks the voucher received by makh; returns 1, or 0 where there is no such voucher of the period.
        public int NhanChungTu(String sohd, string makh, string thangkt, string namkt)
        {
            return DataProvider.ExecuteNonQuery("UPDATE chungtu SET danhan = true" + Ky + " AND sohd = $3 AND makh = $4", thangkt, namkt, sohd, makh);
        }

        // Marks the films that the voucher gave to the exam restored; hoten, tenhh, giaxuat, handung, solo and soluong describe it in the nhatky row.
        public void PhucHoiPhim(String mabn, String makb, String hoten, String macls, string sohd, string mahh, string tenhh, decimal giaxuat, string handung, string solo,
            decimal soluong, string thangkt, string namkt, string taikhoan, string tenmay)
        {
            if (DataProvider.ExecuteNonQuery("UPDATE chungtuct SET phuchoi = true WHERE sohd = $1 AND mahh = $2 AND mabn = $3 AND makb = $4 AND macls = $5"
                + " AND sohd IN (SELECT sohd FROM chungtu WHERE thangkt = $6 AND namkt = $7)", sohd, mahh, mabn, makb, macls, thangkt, namkt) > 0)
            {
                objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "chungtuct", "PhucHoiPhim",
                    string.Format("{0} {1} {2}, {3}: {4} {5} {6} x {7} ({8}, {9})", mabn, hoten, makb, sohd, mahh, tenhh, soluong, giaxuat, handung, solo)));
            }
        }

        public void Update(Entity.ChungTu objChungTu)
        {
            Write(Sua, objChungTu, new DataTable(), new DataTable());
        }

        public void Update(Entity.ChungTu objChungTu, DataTable dt)
        {
            Write(Sua, objChungTu, dt, GetDataBy(objChungTu.sohd));
        }

        // Rewrites the voucher: the lines of dtOld give way to those of dtNew.
        public void Update(Entity.ChungTu objChungTu, DataTable dtNew, DataTable dtOld)
        {
            Write(Sua, objChungTu, dtNew, dtOld);
        }

        public void UpdateXQ(Entity.ChungTu objChungTu, DataTable dt)
        {
            objChungTu.kyhieu = "XQ";
            Update(objChungTu, dt);
        }

        public void UpdateXQ(Entity.ChungTu objChungTu, DataTable dtNew, DataTable dtOld)
        {
            objChungTu.kyhieu = "XQ";
            Update(objChungTu, dtNew, dtOld);
        }
    }
}
