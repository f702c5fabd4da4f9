/*
 * Checks four things: stock postings of lab vouchers in PsTonKhoXN, the carry of closing stock
 * into the next month, Import refused for a period flagged in thangkt, and the film stock in
 * TonKhoXQ set beside the films exams used. Vouchers are written with SQL first and then posted by
 * number.
 */
using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class KhoXNTests
    {
        /// <summary>
        /// Writes a chungtu header for period 01/2027 with kyhieu XN and a single line at giaxuat
        /// 1000.
        /// </summary>
        private static void Voucher(string sohd, int loai, string makh, string mahh, decimal soluong)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chungtu (sohd, kyhieu, loai, makh, thangkt, namkt) VALUES ($1, 'XN', $2, $3, '01', '2027')", sohd, loai, makh);
            DataProvider.ExecuteNonQuery("INSERT INTO chungtuct (sohd, mahh, soluong, giaxuat) VALUES ($1, $2, $3, 1000)", sohd, mahh, soluong);
        }

        [Fact]
        public void PostsVouchersAndCarriesTheClosingStockOn()
        {
            PsTonKhoXN objPsTonKhoXN = new PsTonKhoXN();
            objPsTonKhoXN.CreateTriger();
            Voucher("KX-N1", 1, "K-A", "HC-K", 10);
            Voucher("KX-X1", 2, "K-A", "HC-K", 4);
            // A second line with its own solo is added to KX-N1 before posting, so posting sees
            // both lines.
            DataProvider.ExecuteNonQuery("INSERT INTO chungtuct (sohd, mahh, soluong, solo) VALUES ('KX-N1', 'HC-K', 5, 'L5')");
            objPsTonKhoXN.Add("KX-N1", "K-A", "NV-K", "01", "2027");
            objPsTonKhoXN.Add("KX-X1", "K-A", "NV-K", "01", "2027");

            Assert.Equal(2, objPsTonKhoXN.GetDataBy("01", "2027").Select("mahh = 'HC-K'").Length);
            objPsTonKhoXN.ChuyenThangSoSach("01", "2027", "02", "2027", "tk-kho", "MAY01", "ChuyenThang", "01/2027 -> 02/2027", true);
            // The closing 11 is 10 plus 5 imported, less 4 exported, and it becomes the opening
            // tondau of 02/2027.
            Assert.Equal(11m, objPsTonKhoXN.GetTonKho("HC-K", "02", "2027"));
            Assert.Equal(11m, Assert.Single(objPsTonKhoXN.GetNhapXuatTon("02", "2027").Select("mahh = 'HC-K'"))["tondau"]);
            Assert.Equal("ChuyenThang", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-kho'"));
        }

        [Fact]
        public void ALockedPeriodTakesNoImport()
        {
            // The 05/2027 period has its last column true and 06/2027 false; Import refuses the
            // first and writes nothing for it.
            DataProvider.ExecuteNonQuery("INSERT INTO thangkt VALUES ('05', '2027', '2027-04-26', '2027-05-25', true), ('06', '2027', '2027-05-26', '2027-06-25', false)");
            DataTable dt = Tables.Of("makho,mahh,solo,handung,dongia,tondau", "K-I", "HC-I", "L1", "12/2028", 500m, 20m, "K-I", "HC-I", "L2", "12/2028", 600m, 5m);
            PsTonKhoXN objPsTonKhoXN = new PsTonKhoXN();

            Assert.False(objPsTonKhoXN.Import(dt, "tk-im", "MAY01", "05", "2027"));
            Assert.False(objPsTonKhoXN.Exists("05", "2027"));
            Assert.True(objPsTonKhoXN.Import(dt, "tk-im", "MAY01", "06", "2027"));
            // Each lot keeps its own imported price: L2 gives 600 even though 700 is passed.
            Assert.Equal(500m, objPsTonKhoXN.GetDonGiaXN("HC-I", 0, "12/2028", "L1", "06", "2027"));
            Assert.Equal(600m, objPsTonKhoXN.GetDonGiaXN("HC-I", 700, "12/2028", "L2", "06", "2027"));
        }

        [Fact]
        public void KeepsTheFilmStockBesideWhatExamsUsed()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chungtu (sohd, kyhieu, loai, makh, thangkt, namkt) VALUES ('XQ-N1', 'XQ', 1, 'K-XQ', '03', '2027');"
                + " INSERT INTO chungtuct (sohd, mahh, soluong) VALUES ('XQ-N1', 'F-24', 50)");
            DataProvider.ExecuteNonQuery("INSERT INTO pskhamha (mabn, makb, macls, ngaykcb, maphim, soluong_phim, thangkt, namkt) VALUES ('BN-F', 'KB1', 'XQ1', '2027-03-01', 'F-24', 2, '03', '2027')");
            TonKhoXQ objTonKhoXQ = new TonKhoXQ();
            objTonKhoXQ.Add("XQ-N1", "K-XQ", "03", "2027", "tk-xq", "MAY01");

            // 50 films were imported. The 2 used by the exam are not taken off by this check,
            // since 50 still passes and 51 fails.
            Assert.True(objTonKhoXQ.KiemTraSoLuong("F-24", 50, "03", "2027"));
            Assert.False(objTonKhoXQ.KiemTraSoLuong("F-24", 51, "03", "2027"));
            Assert.Equal(2m, Assert.Single(objTonKhoXQ.GetTheKho("03", "2027").Select("maphim = 'F-24'"))["sudung"]);
        }
    }
}
