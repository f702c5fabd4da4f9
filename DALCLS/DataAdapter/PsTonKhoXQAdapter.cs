/*
 * Keeps one stock row per film per accounting period in pstonkhoxq. Insert adds a voucher's
 * quantities to what came in, what went out and the closing stock. Update sets the opening and
 * counted stock and keeps those movements. The readers return the period's rows, one film's
 * closing stock, or the stock set beside what the exams used. Period rollover and the GetDieuVe
 * lists go to PsTonKhoXNAdapter with this table and its key column maphim, so both stock tables
 * run through the same code.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // The imaging film stock of each period and film (pstonkhoxq).
    public class PsTonKhoXQAdapter
    {
        /// <summary>
        /// Writes the nhatky row after each Insert.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Period filter on the unaliased table. thangkt binds to $1 and namkt to $2, so every
        /// query that uses it passes them first and in that order.
        /// </summary>
        private const string Ky = " WHERE thangkt = $1 AND namkt = $2";
        /// <summary>
        /// Same period filter on alias k, with the film catalogue joined for tenphim. The LEFT JOIN
        /// keeps stock rows whose film is not in dmphim, with tenphim null.
        /// </summary>
        private const string Phim = " FROM pstonkhoxq k LEFT JOIN dmphim p ON p.maphim = k.maphim WHERE k.thangkt = $1 AND k.namkt = $2";

        public void ChuyenThangSoSach(string thanght, string namht, string thangkc, string namkc, string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            // Differs from ChuyenThangThucTe only in the third argument: false here, true there.
            PsTonKhoXNAdapter.ChuyenThang("pstonkhoxq", "maphim", false, thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }

        public void ChuyenThangThucTe(string thanght, string namht, string thangkc, string namkc, string taikhoan, string tenmay, string tacvu, string noidung, bool kieu)
        {
            PsTonKhoXNAdapter.ChuyenThang("pstonkhoxq", "maphim", true, thanght, namht, thangkc, namkc, taikhoan, tenmay, tacvu, noidung, kieu);
        }

        public void CreateTable()
        {
            // The primary key allows one row per (thangkt, namkt, maphim), and the ON CONFLICT
            // clauses of Insert and Update rely on it to add to or rewrite that row. Among the
            // value columns, thucte is the only one that may be null.
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS pstonkhoxq (thangkt text NOT NULL, namkt text NOT NULL, maphim text NOT NULL, tondau numeric NOT NULL DEFAULT 0,"
                + " nhap numeric NOT NULL DEFAULT 0, xuat numeric NOT NULL DEFAULT 0, toncuoi numeric NOT NULL DEFAULT 0, thucte numeric, PRIMARY KEY (thangkt, namkt, maphim))");
        }

        public bool Exists(string thangkt, string namkt)
        {
            // EXISTS always yields true or false, so the cast holds even for a period with no
            // rows.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pstonkhoxq" + Ky + ")", thangkt, namkt);
        }

        public DataTable GetData(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT * FROM pstonkhoxq" + Ky + " ORDER BY maphim", thangkt, namkt);
        }

        public DataTable GetNhapXuatTon(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT k.*, p.tenphim" + Phim + " ORDER BY k.maphim", thangkt, namkt);
        }

        public decimal GetSoLuong(string maphim, string thangkt, string namkt)
        {
            // Reads the closing stock. Insert and Update keep it as tondau + nhap - xuat.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT toncuoi FROM pstonkhoxq" + Ky + " AND maphim = $3", thangkt, namkt, maphim));
        }

        // Each film's stock of the period beside what the period's exams used of it (sudung).
        public DataTable GetTheKho(string thangkt, string namkt)
        {
            // $1 and $2 serve both the subquery and the Phim filter. COALESCE gives 0 for a film
            // with no uncancelled exam in the period, so a film whose pskhamha rows are all huy
            // shows sudung 0.
            return DataProvider.GetTable("SELECT k.*, p.tenphim, (SELECT COALESCE(SUM(h.soluong_phim), 0) FROM pskhamha h WHERE h.maphim = k.maphim AND h.thangkt = $1"
                + " AND h.namkt = $2 AND NOT h.huy) AS sudung" + Phim + " ORDER BY k.maphim", thangkt, namkt);
        }

        public DataTable GetTonKhoDieuVeCT(string thangkt, string namkt)
        {
            // Passes null for the code list; GetTonKhoDieuVeTH passes its arrMaHH in that place.
            return PsTonKhoXNAdapter.GetDieuVe("pstonkhoxq", "maphim", thangkt, namkt, null);
        }

        public DataTable GetTonKhoDieuVeTH(string thangkt, string namkt, string arrMaHH)
        {
            return PsTonKhoXNAdapter.GetDieuVe("pstonkhoxq", "maphim", thangkt, namkt, arrMaHH);
        }

        // Posts the voucher sohd of makh into the period's film stock: a receipt (loai 1) adds to what came in, an issue to what went out.
        public void Insert(string sohd, string makh, string thangkt, string namkt, string taikhoan, string tenmay)
        {
            // Produces one row per film of the voucher, with ct.mahh stored as maphim. For
            // example, a receipt with film A on two lines of 4 and 6 gives nhap 10, xuat 0,
            // toncuoi 10, and an issue of 3 gives nhap 0, xuat 3, toncuoi -3. Where the period
            // already has a row for the film, the three amounts are added to it, not put in its
            // place.
            DataProvider.ExecuteNonQuery("INSERT INTO pstonkhoxq (thangkt, namkt, maphim, nhap, xuat, toncuoi) SELECT $3, $4, ct.mahh, SUM(CASE WHEN c.loai = 1 THEN ct.soluong ELSE 0 END),"
                + " SUM(CASE WHEN c.loai = 1 THEN 0 ELSE ct.soluong END), SUM(CASE WHEN c.loai = 1 THEN ct.soluong ELSE -ct.soluong END) FROM chungtu c JOIN chungtuct ct"
                + " ON ct.sohd = c.sohd WHERE c.sohd = $1 AND c.makh = $2 GROUP BY ct.mahh ON CONFLICT (thangkt, namkt, maphim) DO UPDATE SET nhap = pstonkhoxq.nhap + EXCLUDED.nhap,"
                + " xuat = pstonkhoxq.xuat + EXCLUDED.xuat, toncuoi = pstonkhoxq.toncuoi + EXCLUDED.toncuoi", sohd, makh, thangkt, namkt);
            // Logged only after the statement returns, with sohd and makh as its text.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "pstonkhoxq", "Insert", sohd + " " + makh));
        }

        public bool KiemTraSoLuong(string maphim, decimal soluong, string thangkt, string namkt)
        {
            // Equal counts as enough: toncuoi 10 against soluong 10 gives true, against 10.5 gives
            // false.
            return GetSoLuong(maphim, thangkt, namkt) >= soluong;
        }

        // Writes the opening and counted stock of each line of dt (thangkt, namkt, maphim, tondau, thucte).
        public void Update(DataTable dt)
        {
            // Runs once per row of dt. A new film row starts with toncuoi equal to tondau. On an
            // existing row the old opening is swapped for the new one and nhap and xuat stay as
            // they are: tondau 5, toncuoi 12 and a new tondau of 8 give toncuoi 12 - 5 + 8 = 15.
            DataProvider.ExecuteEachRow("INSERT INTO pstonkhoxq (thangkt, namkt, maphim, tondau, toncuoi, thucte) VALUES ($1, $2, $3, $4, $4, $5) ON CONFLICT (thangkt, namkt, maphim)"
                + " DO UPDATE SET toncuoi = pstonkhoxq.toncuoi - pstonkhoxq.tondau + $4, tondau = $4, thucte = $5", dt, "thangkt", "namkt", "maphim", "tondau", "thucte");
        }
    }
}
