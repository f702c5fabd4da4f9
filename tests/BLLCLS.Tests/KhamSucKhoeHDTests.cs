/*
 * Covers three things: a check's concluding doctor, a room's daily queue number, and the removal
 * of empty detail rows. The shared field is still fresh in each test, since xUnit builds a new
 * class object per Fact.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Contract checks are registered elsewhere: the test puts one in with SQL.
    [Collection("Database")]
    public class KhamSucKhoeHDTests
    {
        private readonly KhamSucKhoeHD objKhamSucKhoeHD = new KhamSucKhoeHD();

        [Fact]
        public void ADoctorConcludesACheck()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO khamsuckhoehd (mabn, makb, madvhd, ngay) VALUES ('BN-KSK', 'KB1', 'HD-K', '2026-11-20 08:00');"
                + " INSERT INTO dmnhanvien (manv, holot, ten) VALUES ('BS-KSK', 'Phạm', 'Duy')");
            objKhamSucKhoeHD.UpdateDangKetLuan("BN-KSK", "KB1", "BS-KSK", 1);
            // The name is holot and ten joined by a space.
            Assert.Equal("Phạm Duy", objKhamSucKhoeHD.GetBacSiDangKetLuan("BN-KSK", "KB1"));
            objKhamSucKhoeHD.UpdateKetLuan("BN-KSK", "KB1", "BS-KSK", "Đủ sức khỏe", "II");

            // UpdateKetLuan clears the doctor marked as concluding and stores the doctor who
            // concluded.
            Assert.Equal("", objKhamSucKhoeHD.GetMaNVDangKetLuan("BN-KSK", "KB1"));
            Assert.Equal("BS-KSK", objKhamSucKhoeHD.GetMaNVKetLuan("BN-KSK", "KB1"));
            Assert.Equal("Phạm Duy", objKhamSucKhoeHD.GetBacSiKetLuan("BN-KSK", "KB1"));
            // The 20 November check with madvhd HD-K falls inside the 1 to 30 November range.
            Assert.Single(objKhamSucKhoeHD.GetData(new DateTime(2026, 11, 1), new DateTime(2026, 11, 30), "HD-K").Rows);
        }

        [Fact]
        public void ARoomsQueueNumberLastsOneDay()
        {
            // GetSTT returns text, and a room's row survives DeleteKhacNgay only while its date is
            // today.
            objKhamSucKhoeHD.UpdateSTT("P-KSK", 5);
            objKhamSucKhoeHD.UpdateNgaySTT("P-KSK");
            objKhamSucKhoeHD.DeleteKhacNgay("P-KSK");
            Assert.Equal("5", objKhamSucKhoeHD.GetSTT("P-KSK"));
            Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), objKhamSucKhoeHD.GetNgaySTT("P-KSK"));

            // Once the date is nulled, DeleteKhacNgay removes the row and GetSTT gives an empty
            // string.
            objKhamSucKhoeHD.UpdateNgaySTT_NULL("P-KSK");
            objKhamSucKhoeHD.DeleteKhacNgay("P-KSK");
            Assert.Equal("", objKhamSucKhoeHD.GetSTT("P-KSK"));
        }

        [Fact]
        public void DropsOnlyEmptyDermatologyAndOtherRows()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO khamsuckhoehdct VALUES ('BN-CT', 'KB1', 'DALIEU', ''), ('BN-CT', 'KB1', 'KHAC', 'Bình thường'), ('BN-CT', 'KB1', 'MAT', NULL)");
            // Only the DALIEU row with empty text goes; KHAC with text and MAT with NULL stay.
            objKhamSucKhoeHD.DeleteKhacDaLieuCT();

            // string_agg with ORDER BY gives a fixed order for the comparison.
            Assert.Equal("KHAC,MAT", DataProvider.GetScalar("SELECT string_agg(chuyenkhoa, ',' ORDER BY chuyenkhoa) FROM khamsuckhoehdct WHERE mabn = 'BN-CT'"));
        }
    }
}
