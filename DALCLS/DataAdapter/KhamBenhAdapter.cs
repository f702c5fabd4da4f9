using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class KhamBenhAdapter
    {
        private const string BacSi = "SELECT k.manv, n.holot || ' ' || n.ten AS hoten, COUNT(*) AS soluot FROM khambenh k LEFT JOIN dmnhanvien n ON n.manv = k.manv"
            + " WHERE CAST(k.ngaykham AS date) BETWEEN CAST($1 AS date) AND CAST($2 AS date)";
        private const string TheoBacSi = " GROUP BY k.manv, n.holot, n.ten ORDER BY k.manv";

        public DataTable GetDanhSachBacSi(DateTime tungay, DateTime denngay)
        {
            return DataProvider.GetTable(BacSi + TheoBacSi, tungay, denngay);
        }

        // The same, in the morning (stDieuKienSangChieu "S", before noon) or the afternoon ("C"); any other value takes the whole day.
        public DataTable GetDanhSachBacSiKham(DateTime tungay, DateTime denngay, string stDieuKienSangChieu)
        {
            return DataProvider.GetTable(BacSi + " AND ($3 NOT IN ('S', 'C') OR (EXTRACT(HOUR FROM k.ngaykham) < 12) = ($3 = 'S'))" + TheoBacSi,
                tungay, denngay, stDieuKienSangChieu);
        }
    }
}
