using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // The descriptions of a visit's laboratory results of a kind (psmotaxn), one for each attempt (lanthu), and the reports over them.
    public class PsMotaXNAdapter
    {
        private const string Kham = " WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3";
        private const string MoTa = "SELECT x.*, b.hoten FROM psmotaxn x LEFT JOIN dmbenhnhan b ON b.mabn = x.mabn";
        private const string Ngay = " WHERE CAST(x.ngaykcb AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date)";

        public DataTable CheckDaNhanKetQua(string mabn, string makb, string maloai, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM psmotaxn" + Kham + " AND maloai = $4 AND ngaytraketqua IS NOT NULL", mabn, makb, ngaykcb, maloai);
        }

        public bool CheckLanThu()
        {
            return DataProvider.ColumnExists("psmotaxn", "lanthu");
        }

        // Drops the rule of older versions that a visit's kind has one description only, so that it can have several attempts.
        public void DeleteContrain()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE psmotaxn DROP CONSTRAINT IF EXISTS psmotaxn_mabn_makb_ngaykcb_maloai_key");
        }

        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT DISTINCT x.manv, n.holot, n.ten FROM psmotaxn x LEFT JOIN dmnhanvien n ON n.manv = x.manv WHERE x.thangkt = $1 AND x.namkt = $2"
                + " AND x.manv IS NOT NULL ORDER BY x.manv", thangkt, namkt);
        }

        public DataTable GetDaKham(DateTime ngaylv)
        {
            return DataProvider.GetTable(MoTa + " WHERE CAST(x.ngayxn AS date) = CAST($1 AS date) ORDER BY x.ngayxn", ngaylv);
        }

        public DataTable GetDaKham(DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(MoTa + " WHERE CAST(x.ngayxn AS date) = CAST($1 AS date) AND x.thangkt = $2 AND x.namkt = $3 ORDER BY x.ngayxn", ngaylv, thangkt, namkt);
        }

        // The performed descriptions by the day of their request: of the whole period where cathang, else between the two days.
        public DataTable GetDaThucHienTheoNgayChiDinh(DateTime tungay, DateTime denngay, string thangkt, string namkt, bool cathang)
        {
            return DataProvider.GetTable(MoTa + " WHERE x.ngayxn IS NOT NULL AND x.thangkt = $3 AND x.namkt = $4 AND ($5 OR CAST(x.ngaykcb AS date) BETWEEN CAST($1 AS date)"
                + " AND CAST($2 AS date)) ORDER BY x.ngaykcb", tungay, denngay, thangkt, namkt, cathang);
        }

        public DataTable GetDanhSachCovid(DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT c.*, b.hoten FROM covid c LEFT JOIN dmbenhnhan b ON b.mabn = c.mabn WHERE CAST(c.ngaykcb AS date) = CAST($1 AS date)"
                + " AND c.ketluan IS NOT NULL ORDER BY c.ngaykcb", ngaykcb);
        }

        // The descriptions of the contract unit's health checks between two days, with their PDF files.
        public DataTable GetDanhSachPDF(DateTime tungay, DateTime denngay, string madvhd)
        {
            return DataProvider.GetTable(MoTa + " JOIN khamsuckhoehd k ON k.mabn = x.mabn AND k.makb = x.makb" + Ngay + " AND k.madvhd = $3 ORDER BY x.ngaykcb", tungay, denngay, madvhd);
        }

        public DataTable GetDanhSachSMS(DateTime ngaykcb, string thangkt, string namkt)
        {
            return DataProvider.GetTable(MoTa + " WHERE CAST(x.ngaykcb AS date) = CAST($1 AS date) AND x.thangkt = $2 AND x.namkt = $3 AND NOT x.dagui_sms ORDER BY x.ngaykcb",
                ngaykcb, thangkt, namkt);
        }

        public DataTable GetDanhSachTheoDoiKetQua(DateTime ngaylv)
        {
            return DataProvider.GetTable(MoTa + " WHERE CAST(x.ngaykcb AS date) = CAST($1 AS date) ORDER BY x.ngaykcb", ngaylv);
        }

        // For each description between two days, the minutes from request to test (phut_thuchien) and to handing over (phut_traketqua).
        public DataTable GetDanhSachThongKeThoiGian(DateTime tungay, DateTime denngay)
        {
            return DataProvider.GetTable("SELECT x.mabn, x.makb, x.maloai, x.ngaykcb, x.ngayxn, x.ngaytraketqua, EXTRACT(EPOCH FROM x.ngayxn - x.ngaykcb) / 60 AS phut_thuchien,"
                + " EXTRACT(EPOCH FROM x.ngaytraketqua - x.ngaykcb) / 60 AS phut_traketqua FROM psmotaxn x" + Ngay + " ORDER BY x.ngaykcb", tungay, denngay);
        }

        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT * FROM psmotaxn" + Kham + " AND thangkt = $4 AND namkt = $5 ORDER BY maloai, lanthu", mabn, makb, ngaykcb, thangkt, namkt);
        }

        public DataTable GetLanThu(DateTime tungay, DateTime dengay)
        {
            return DataProvider.GetTable(MoTa + Ngay + " AND x.lanthu > 1 ORDER BY x.ngaykcb", tungay, dengay);
        }

        public DataTable GetLuotTheoDoiTuong(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT c.madt, t.tendt, COUNT(*) AS soluot FROM kqxetnghiem x JOIN chidinhcls c USING (mabn, makb, macls, ngaykcb) LEFT JOIN dmdoituong t"
                + " ON t.madt = c.madt" + Ngay + " AND x.thangkt = $3 AND x.namkt = $4 GROUP BY c.madt, t.tendt ORDER BY c.madt", tungay, denngay, thangkt, namkt);
        }

        public DataTable GetTienSu(string mabn)
        {
            return DataProvider.GetTable("SELECT * FROM psmotaxn WHERE mabn = $1 ORDER BY ngaykcb DESC, maloai", mabn);
        }

        public DataTable GetTieuHaoHoaChat(DateTime tungay, DateTime denngay)
        {
            return DataProvider.GetTable("SELECT x.mahh, t.tenhh, t.dvt, SUM(x.soluong) AS soluong FROM hoachatxn x LEFT JOIN dmthuoc t ON t.mahh = x.mahh" + Ngay
                + " GROUP BY x.mahh, t.tenhh, t.dvt ORDER BY x.mahh", tungay, denngay);
        }

        // Records how the COVID-19 result was sent (gui_covid) and whether on a new form; returns 0 where there is no such test. hotenbn is logged.
        public int UpdateGuiCovid19(string mabn, string makb, DateTime ngaykcb, string macls, string hotenbn, int phieumoi, int gui_covid)
        {
            int count = DataProvider.ExecuteNonQuery("UPDATE covid SET phieumoi = $5, gui_covid = $6" + Kham + " AND macls = $4", mabn, makb, ngaykcb, macls, phieumoi, gui_covid);
            new NhatKyAdapter().Insert(new Entity.NhatKy(null, null, "covid", "UpdateGuiCovid19", mabn + " " + hotenbn + ": " + gui_covid));
            return count;
        }

        // Gives the descriptions without a staff member the one who performed the examination.
        public void UpdateNVThucHien()
        {
            DataProvider.ExecuteNonQuery("UPDATE psmotaxn x SET manv = k.manv FROM pskhamxn k WHERE k.mabn = x.mabn AND k.makb = x.makb AND k.ngaykcb = x.ngaykcb AND x.manv IS NULL"
                + " AND k.manv IS NOT NULL");
        }

        // Writes the testing time of each visit of dt (mabn, makb, ngaykcb, ngayxn) in the period.
        public void UpdateNgayXN(DataTable dt, string thangkt, string namkt)
        {
            foreach (DataRow row in dt.Rows)
            {
                DataProvider.ExecuteNonQuery("UPDATE psmotaxn SET ngayxn = $4" + Kham + " AND thangkt = $5 AND namkt = $6", row["mabn"], row["makb"], row["ngaykcb"], row["ngayxn"], thangkt, namkt);
            }
        }

        public void UpdateNgayXN(string mabn, string makb, DateTime ngaykcb, DateTime ngayxn, DateTime ngayxnNEW, string thangkt, string namkt)
        {
            DataProvider.ExecuteNonQuery("UPDATE psmotaxn SET ngayxn = $5" + Kham + " AND ngayxn = $4 AND thangkt = $6 AND namkt = $7", mabn, makb, ngaykcb, ngayxn, ngayxnNEW, thangkt, namkt);
        }

        // Marks the descriptions tested at ngayxn sent by text message; returns how many were not sent before.
        public int UpdateSMS(string mabn, string makb, DateTime ngaykcb, DateTime ngayxn)
        {
            return DataProvider.ExecuteNonQuery("UPDATE psmotaxn SET dagui_sms = true" + Kham + " AND ngayxn = $4 AND NOT dagui_sms", mabn, makb, ngaykcb, ngayxn);
        }

        public void UpdateSoFilePDF(string mabn, string makb, decimal sofile)
        {
            DataProvider.ExecuteNonQuery("UPDATE psmotaxn SET sofile = $3 WHERE mabn = $1 AND makb = $2", mabn, makb, sofile);
        }

        public void UpdateStruct()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE psmotaxn ADD COLUMN IF NOT EXISTS lanthu integer NOT NULL DEFAULT 1, ADD COLUMN IF NOT EXISTS ngaytraketqua timestamp,"
                + " ADD COLUMN IF NOT EXISTS taikhoan_traketqua text, ADD COLUMN IF NOT EXISTS dagui_sms boolean NOT NULL DEFAULT false, ADD COLUMN IF NOT EXISTS sofile numeric NOT NULL DEFAULT 0");
        }

        // Records that the kind's results have been handed over, the first time only, and returns when.
        public DateTime UpdateXacNhanTraKetQua(string mabn, string makb, string maloai, DateTime ngaykcb, string taikhoan)
        {
            return Convert.ToDateTime(DataProvider.GetScalar("UPDATE psmotaxn SET ngaytraketqua = COALESCE(ngaytraketqua, LOCALTIMESTAMP), taikhoan_traketqua = COALESCE(taikhoan_traketqua, $5)"
                + Kham + " AND maloai = $4 RETURNING ngaytraketqua", mabn, makb, ngaykcb, maloai, taikhoan));
        }

        // How many of the kind's numeric results requested at ngaychidinh fall outside their service's normal range ("low-high").
        public decimal XetNghiemKhongChuan(string mabn, string makb, string maloai, DateTime ngaychidinh)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COUNT(*) FROM kqxetnghiem k JOIN dmcls d ON d.macls = k.macls WHERE k.mabn = $1 AND k.makb = $2 AND k.ngaykcb = $4"
                + " AND d.maloai = $3 AND CASE WHEN k.ketqua ~ '^[0-9]+(\\.[0-9]+)?$' AND d.trisobt ~ '^[0-9.]+-[0-9.]+$' THEN CAST(k.ketqua AS numeric)"
                + " NOT BETWEEN CAST(split_part(d.trisobt, '-', 1) AS numeric) AND CAST(split_part(d.trisobt, '-', 2) AS numeric) ELSE false END", mabn, makb, maloai, ngaychidinh));
        }
    }
}
