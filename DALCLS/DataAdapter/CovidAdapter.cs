/*
 * Stores one row of table covid per test, identified by patient (mabn), visit (makb), service
 * (macls) and visit time (ngaykcb); these are the four values that every keyed query binds as
 * $1–$4 through Key. Insert writes the request and sample fields, UpdateChiDinh rewrites them, and
 * UpdateKetQua fills in the result. HuyKetQua undoes a result only while manv_thuchien is set.
 * Delete and HuyKetQua add a row to nhatky through the shared NhatKyAdapter, and the list and book
 * queries read by working day, by period or by date range.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CovidAdapter
    {
        /// <summary>
        /// One log writer per adapter instance, used by Delete and HuyKetQua.
        /// </summary>
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// Starts with a space so it can be appended straight after a table name.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// Holds the request and sample columns shared by Insert and UpdateChiDinh. The trailing
        /// comma and space let the next column name follow directly, and the parameter numbers in
        /// both statements depend on these 21 columns staying in this order.
        /// </summary>
        private const string ChiDinh = "ngaykhoiphat, sngaykhoiphat, ngaygiolaymau, sngaygiolaymau, nguoilaymau, nguoilaymau_dienthoai, donvilaymau, loaimau1,"
            + " loaimau2, loaimau3, soluong_loaimau1, soluong_loaimau2, soluong_loaimau3, donviyeucau, ngaygionhanmau, sngaygionhanmau, nguoinhanmau,"
            + " tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, ";

        public bool CheckExists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // EXISTS always yields true or false, so the cast to bool never sees NULL.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM covid" + Key + ")", mabn, makb, macls, ngaykcb);
        }

        public void Delete(string mabn, string makb, string macls, string tencls, DateTime ngaykcb, string hoten, string taikhoan, string tenmay, string module)
        {
            // The nhatky row below is written whether or not a row matched here.
            DataProvider.ExecuteNonQuery("DELETE FROM covid" + Key, mabn, makb, macls, ngaykcb);
            // {6:dd/MM/yyyy HH:mm} prints the visit time as day/month/year with 24-hour hours and
            // minutes, dropping seconds.
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "covid", "Delete",
                string.Format("{0}: {1} {2}, {3}, {4} {5}, {6:dd/MM/yyyy HH:mm}", module, mabn, hoten, makb, macls, tencls, ngaykcb)));
        }

        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            // ngaylv, thangkt and namkt fill $1–$3 of the NgayLV clause of TeBaoTuCungAdapter, in
            // that order.
            return DataProvider.GetTable("SELECT mabn, makb, maba, macls, ngaykcb, ketluan, manv_thuchien FROM covid" + TeBaoTuCungAdapter.NgayLV, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Returns every column of the one test, or an empty table when no row matches.
        /// </summary>
        public DataTable GetData(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM covid" + Key, mabn, makb, macls, ngaykcb);
        }

        public string GetKetLuan(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Convert.ToString turns both a missing row and a NULL ketluan into an empty string,
            // so the two cannot be told apart.
            return Convert.ToString(DataProvider.GetScalar("SELECT ketluan FROM covid" + Key, mabn, makb, macls, ngaykcb));
        }

        // The book of tests: of the period where bcthang is 1, else of the days tungay to denngay, by the day of the request
        // (thoigianchidinh) or of the test.
        public DataTable GetSoCovid(string thangkt, string namkt, DateTime tungay, DateTime denngay, int bcthang, bool thoigianchidinh)
        {
            // For example, with bcthang 0 and thoigianchidinh false, a test performed at 23:50 on
            // denngay still counts, because both sides are cast to date and BETWEEN includes its
            // ends. With bcthang 1 the dates are ignored.
            return DataProvider.GetTable("SELECT * FROM covid WHERE CASE WHEN $5 = 1 THEN thangkt = $1 AND namkt = $2"
                + " ELSE CAST(CASE WHEN $6 THEN ngaykcb ELSE ngaythuchien END AS date) BETWEEN CAST($3 AS date) AND CAST($4 AS date) END ORDER BY ngaykcb",
                thangkt, namkt, tungay, denngay, bcthang, thoigianchidinh);
        }

        public string GetTaiKhoanLapPhieu(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Returns the account that created the request, or an empty string when none is found.
            return Convert.ToString(DataProvider.GetScalar("SELECT taikhoan_lapphieu FROM covid" + Key, mabn, makb, macls, ngaykcb));
        }

        // Takes a performed test back to not performed: its result is cleared. hoten and tencls only describe it in the nhatky row.
        public bool HuyKetQua(string mabn, string makb, string hoten, string macls, string tencls, DateTime ngaykcb, string taikhoan, string tenmay)
        {
            // Because of the manv_thuchien IS NOT NULL condition, a second call, or a call on a
            // test never performed, changes nothing and returns false, and then no log row is
            // written.
            if (DataProvider.ExecuteNonQuery("UPDATE covid SET manv_thuchien = NULL, ketquaxetnghiem = NULL, ketluan = NULL, ctvalue = NULL" + Key
                + " AND manv_thuchien IS NOT NULL", mabn, makb, macls, ngaykcb) == 0)
            {
                return false;
            }
            objNhatKyAdapter.Insert(new Entity.NhatKy(taikhoan, tenmay, "covid", "HuyKetQua",
                string.Format("{0} {1}, {2}, {3} {4}, {5:dd/MM/yyyy HH:mm}", mabn, hoten, makb, macls, tencls, ngaykcb)));
            return true;
        }

        public void Insert(string mabn, string makb, string maba, int noitru, string macls, DateTime ngaykcb, DateTime ngaykhoiphat, string sngaykhoiphat,
            DateTime ngaygiolaymau, string sngaygiolaymau, string nguoilaymau, string nguoilaymau_dienthoai, string donvilaymau, string loaimau1, string loaimau2,
            string loaimau3, int soluong_loaimau1, int soluong_loaimau2, int soluong_loaimau3, string donviyeucau, DateTime ngaygionhanmau, string sngaygionhanmau,
            string nguoinhanmau, string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau, string mabn_chapnhanmau, string ghichu, string thangkt, string namkt,
            string taikhoan_lapphieu)
        {
            // Arguments bind in order to $1–$30: the six key and visit fields, then the 21 ChiDinh
            // columns, then thangkt, namkt and taikhoan_lapphieu.
            DataProvider.ExecuteNonQuery("INSERT INTO covid (mabn, makb, maba, noitru, macls, ngaykcb, " + ChiDinh + "thangkt, namkt, taikhoan_lapphieu)"
                + " VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30)",
                mabn, makb, maba, noitru, macls, ngaykcb, ngaykhoiphat, sngaykhoiphat, ngaygiolaymau, sngaygiolaymau, nguoilaymau, nguoilaymau_dienthoai, donvilaymau,
                loaimau1, loaimau2, loaimau3, soluong_loaimau1, soluong_loaimau2, soluong_loaimau3, donviyeucau, ngaygionhanmau, sngaygionhanmau, nguoinhanmau,
                tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, thangkt, namkt, taikhoan_lapphieu);
        }

        public void UpdateChiDinh(string mabn, string makb, string macls, DateTime ngaykcb, DateTime ngaykhoiphat, string sngaykhoiphat, DateTime ngaygiolaymau,
            string sngaygiolaymau, string nguoilaymau, string nguoilaymau_dienthoai, string donvilaymau, string loaimau1, string loaimau2, string loaimau3,
            int soluong_loaimau1, int soluong_loaimau2, int soluong_loaimau3, string donviyeucau, DateTime ngaygionhanmau, string sngaygionhanmau, string nguoinhanmau,
            string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau, string mabn_chapnhanmau, string ghichu, string taikhoan_lapphieu)
        {
            // The first four arguments bind the Key condition, and the remaining 22 fill the
            // ChiDinh columns and taikhoan_lapphieu as $5–$26.
            DataProvider.ExecuteNonQuery("UPDATE covid SET (" + ChiDinh + "taikhoan_lapphieu) = ($5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16,"
                + " $17, $18, $19, $20, $21, $22, $23, $24, $25, $26)" + Key, mabn, makb, macls, ngaykcb, ngaykhoiphat, sngaykhoiphat, ngaygiolaymau, sngaygiolaymau,
                nguoilaymau, nguoilaymau_dienthoai, donvilaymau, loaimau1, loaimau2, loaimau3, soluong_loaimau1, soluong_loaimau2, soluong_loaimau3, donviyeucau,
                ngaygionhanmau, sngaygionhanmau, nguoinhanmau, tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, taikhoan_lapphieu);
        }

        public void UpdateKetQua(string mabn, string makb, string macls, DateTime ngaykcb, string benhphamthuthap, string lanlaymau, DateTime ngaygiolaymau,
            string sngaygiolaymau, DateTime ngaygionhanmau, string sngaygionhanmau, string nguoinhanmau, string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau,
            string mabn_chapnhanmau, string ghichu, string donviyeucau, string benhphamxetnghiem, int kythuatxetnghiem, string lanxetnghiem, DateTime ngaythuchien,
            string sngaythuchien, int ketquaxetnghiem, string ketluan, string ctvalue, int denghi_tieptuclaymau, string denghi_khac, string chuthich,
            string manv_thuchien, string manv_kiemtra, DateTime ngaygiotraketqua, string sngaygiotraketqua, DateTime ngaygiolanhdao, string sngaygiolanhdao,
            string truongkhoaxetnghiem, string lanhdaodonvi, int loaidoituong)
        {
            // Writes all 32 result columns at once as $5–$36, in the listed order after the four
            // Key values. Sample fields such as ngaygiolaymau are overwritten here as well as in
            // UpdateChiDinh.
            DataProvider.ExecuteNonQuery("UPDATE covid SET (benhphamthuthap, lanlaymau, ngaygiolaymau, sngaygiolaymau, ngaygionhanmau, sngaygionhanmau, nguoinhanmau,"
                + " tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, donviyeucau, benhphamxetnghiem, kythuatxetnghiem, lanxetnghiem, ngaythuchien,"
                + " sngaythuchien, ketquaxetnghiem, ketluan, ctvalue, denghi_tieptuclaymau, denghi_khac, chuthich, manv_thuchien, manv_kiemtra, ngaygiotraketqua,"
                + " sngaygiotraketqua, ngaygiolanhdao, sngaygiolanhdao, truongkhoaxetnghiem, lanhdaodonvi, loaidoituong) = ($5, $6, $7, $8, $9, $10, $11, $12, $13,"
                + " $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32, $33, $34, $35, $36)" + Key,
                mabn, makb, macls, ngaykcb, benhphamthuthap, lanlaymau, ngaygiolaymau, sngaygiolaymau, ngaygionhanmau, sngaygionhanmau, nguoinhanmau,
                tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, donviyeucau, benhphamxetnghiem, kythuatxetnghiem, lanxetnghiem, ngaythuchien,
                sngaythuchien, ketquaxetnghiem, ketluan, ctvalue, denghi_tieptuclaymau, denghi_khac, chuthich, manv_thuchien, manv_kiemtra, ngaygiotraketqua,
                sngaygiotraketqua, ngaygiolanhdao, sngaygiolanhdao, truongkhoaxetnghiem, lanhdaodonvi, loaidoituong);
        }
    }
}
