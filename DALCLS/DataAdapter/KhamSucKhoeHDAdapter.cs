/*
 * Reads and updates khamsuckhoehd rows keyed by mabn and makb, and keeps one khamsuckhoehdstt row
 * per maphong holding stt and ngaystt. manv_dangketluan marks who is working on a row, while
 * manv_ketluan, ketluan and phanloai_ksk hold the result; UpdateKetLuan clears the marker when it
 * writes the result. The ON CONFLICT (maphong) upserts need a unique constraint on maphong.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class KhamSucKhoeHDAdapter
    {
        private const string Key = " WHERE mabn = $1 AND makb = $2";
        /// <summary>
        /// The string ends with "k." so the caller appends the column to join on, such as
        /// manv_ketluan.
        /// </summary>
        private const string HoTen = "SELECT n.holot || ' ' || n.ten FROM khamsuckhoehd k JOIN dmnhanvien n ON n.manv = k.";
        private const string Phong = " WHERE maphong = $1";

        private string GetCot(string select, string mabn, string makb)
        {
            // select must alias khamsuckhoehd as k, because the appended WHERE refers to k.mabn
            // and k.makb.
            return Convert.ToString(DataProvider.GetScalar(select + " WHERE k.mabn = $1 AND k.makb = $2", mabn, makb));
        }

        // Deletes the detail rows of the dermatology and other specialties that hold no result.
        public void DeleteKhacDaLieuCT()
        {
            // COALESCE treats NULL and empty ketqua alike, so both are deleted; rows of any other
            // chuyenkhoa are kept whatever their ketqua.
            DataProvider.ExecuteNonQuery("DELETE FROM khamsuckhoehdct WHERE chuyenkhoa IN ('KHAC', 'DALIEU') AND COALESCE(ketqua, '') = ''");
        }

        // Drops the room's queue number where it was given on another day than today.
        public void DeleteKhacNgay(string maphong)
        {
            // Rows with a NULL ngaystt are deleted as well. CURRENT_DATE is the database server's
            // date.
            DataProvider.ExecuteNonQuery("DELETE FROM khamsuckhoehdstt" + Phong + " AND (ngaystt IS NULL OR CAST(ngaystt AS date) <> CURRENT_DATE)", maphong);
        }

        public string GetBacSiDangKetLuan(string mabn, string makb)
        {
            return GetCot(HoTen + "manv_dangketluan", mabn, makb);
        }

        public string GetBacSiKetLuan(string mabn, string makb)
        {
            return GetCot(HoTen + "manv_ketluan", mabn, makb);
        }

        public DataTable GetData(DateTime tungay, DateTime denngay, string madvhd)
        {
            return DataProvider.GetTable("SELECT * FROM khamsuckhoehd WHERE CAST(ngay AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date) AND madvhd = $3 ORDER BY ngay",
                tungay, denngay, madvhd);
        }

        public string GetKetLuan(string mabn, string makb)
        {
            return GetCot("SELECT k.ketluan FROM khamsuckhoehd k", mabn, makb);
        }

        public string GetMaNVDangKetLuan(string mabn, string makb)
        {
            return GetCot("SELECT k.manv_dangketluan FROM khamsuckhoehd k", mabn, makb);
        }

        public string GetMaNVKetLuan(string mabn, string makb)
        {
            return GetCot("SELECT k.manv_ketluan FROM khamsuckhoehd k", mabn, makb);
        }

        // The day of the room's queue number, as dd/MM/yyyy.
        public string GetNgaySTT(string maphong)
        {
            // to_char gives NULL for a NULL ngaystt, which comes back as an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT to_char(ngaystt, 'DD/MM/YYYY') FROM khamsuckhoehdstt" + Phong, maphong));
        }

        public string GetPhanLoaiKSK(string mabn, string makb)
        {
            return GetCot("SELECT k.phanloai_ksk FROM khamsuckhoehd k", mabn, makb);
        }

        public string GetSTT(string maphong)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT stt FROM khamsuckhoehdstt" + Phong, maphong));
        }

        // trangthai 1: manv starts concluding the check; 0: nobody is concluding it.
        public void UpdateDangKetLuan(string mabn, string makb, string manv, int trangthai)
        {
            // Any trangthai other than 1 binds NULL, so both 0 and 2 clear the marker.
            DataProvider.ExecuteNonQuery("UPDATE khamsuckhoehd SET manv_dangketluan = $3" + Key, mabn, makb, trangthai == 1 ? manv : null);
        }

        // Writes the conclusion; its doctor is no longer concluding.
        public void UpdateKetLuan(string mabn, string makb, string manv, string ketluan, string phanloai_ksk)
        {
            DataProvider.ExecuteNonQuery("UPDATE khamsuckhoehd SET manv_ketluan = $3, ketluan = $4, phanloai_ksk = $5, manv_dangketluan = NULL" + Key,
                mabn, makb, manv, ketluan, phanloai_ksk);
        }

        public void UpdateNgaySTT(string maphong)
        {
            // Creates the maphong row with today's ngaystt if it is missing; otherwise only
            // ngaystt changes and stt keeps its value.
            DataProvider.ExecuteNonQuery("INSERT INTO khamsuckhoehdstt (maphong, ngaystt) VALUES ($1, CURRENT_DATE) ON CONFLICT (maphong) DO UPDATE SET ngaystt = CURRENT_DATE", maphong);
        }

        public void UpdateNgaySTT_NULL(string maphong)
        {
            DataProvider.ExecuteNonQuery("UPDATE khamsuckhoehdstt SET ngaystt = NULL" + Phong, maphong);
        }

        public void UpdateSTT(string maphong, int stt)
        {
            // $2 serves both the insert and the conflict update, and ngaystt is left untouched on
            // update.
            DataProvider.ExecuteNonQuery("INSERT INTO khamsuckhoehdstt (maphong, stt) VALUES ($1, $2) ON CONFLICT (maphong) DO UPDATE SET stt = $2", maphong, stt);
        }
    }
}
