using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class ChanDoanGiaiPhauTests
    {
        private readonly ChanDoanGiaiPhau objChanDoanGiaiPhau = new ChanDoanGiaiPhau();

        private bool WriteResult(string mabn, DateTime ngaykcb, DataTable dtEkip)
        {
            return objChanDoanGiaiPhau.UpdateSinhThiet(mabn, "KB1", "GPB", ngaykcb, "NV-PB", ngaykcb, false, 3, "HE", DateTime.MinValue, true, "NV-TB",
                "Mảnh mô 1cm", "Viêm mạn", "Viêm dạ dày mạn", "NV-KQ", "LT-" + mabn, "12", "2026", "", "", "MAY01", "DV1", "tk-gpb", dtEkip, "M01");
        }

        [Fact]
        public void WritesABiopsysResultWithItsTeamAndCancelsIt()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 3, 10, 0, 0);
            objChanDoanGiaiPhau.Add("BN-GP", "KB1", "", 0, "GPB", ngaykcb, "Dạ dày", "Formol 10%", ngaykcb, true, "", "", "", "", "Viêm dạ dày", "NV-CD");
            DataTable dtEkip = Tables.Of("manv,loai", "NV-PB", "Pha bệnh phẩm");
            Assert.False(objChanDoanGiaiPhau.ExistsSinhThiet_KetQua("BN-GP", "KB1", "GPB", ngaykcb));

            Assert.True(WriteResult("BN-GP", ngaykcb, dtEkip));
            Assert.Equal("NV-KQ", objChanDoanGiaiPhau.GetNhanVienThucHien("BN-GP", "KB1", "GPB", ngaykcb));
            Assert.Equal(DBNull.Value, objChanDoanGiaiPhau.GetSinhThiet("BN-GP", "KB1", "GPB", ngaykcb).Rows[0]["ngaytieuban"]);
            Assert.Equal("NV-PB", DataProvider.GetScalar("SELECT manv FROM ekip WHERE id = 'LT-BN-GP'"));
            Assert.Single(objChanDoanGiaiPhau.GetSoSinhThiet("12", "2026", ngaykcb, ngaykcb, 1).Select("mabn = 'BN-GP'"));

            Assert.True(objChanDoanGiaiPhau.HuyKetQua("BN-GP", "KB1", "Đỗ F", "LT-BN-GP", "GPB", "Sinh thiết", ngaykcb, ngaykcb, "tk-gp", "MAY01"));
            Assert.False(objChanDoanGiaiPhau.HuyKetQua("BN-GP", "KB1", "Đỗ F", "LT-BN-GP", "GPB", "Sinh thiết", ngaykcb, ngaykcb, "tk-gp", "MAY01"));
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-gp'"));
        }

        [Fact]
        public void AnAbsentBiopsyGetsNoResultNorTeam()
        {
            Assert.False(WriteResult("BN-VANG", new DateTime(2026, 12, 3), Tables.Of("manv,loai", "NV-X", "")));
            Assert.Null(DataProvider.GetScalar("SELECT manv FROM ekip WHERE id = 'LT-BN-VANG'"));
        }

        [Fact]
        public void RenamesADiagnosisCode()
        {
            objChanDoanGiaiPhau.chandoan = new DALCLS.Entity.ChanDoanGiaiPhau { macd = "CD1", tencd = "Ung thư biểu mô tuyến" };
            objChanDoanGiaiPhau.Add();
            objChanDoanGiaiPhau.chandoan = new DALCLS.Entity.ChanDoanGiaiPhau { macd = "C16", tencd = "Ung thư biểu mô tuyến dạ dày" };
            objChanDoanGiaiPhau.Update("CD1");

            Assert.False(objChanDoanGiaiPhau.Exists("CD1"));
            Assert.True(objChanDoanGiaiPhau.Exists("C16"));
        }
    }
}
