using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Requests are made by the registration side: the tests put them in with SQL.
    [Collection("Database")]
    public class ChiDinhCLSTests
    {
        private readonly ChiDinhCLS objChiDinhCLS = new ChiDinhCLS();

        private static void Request(string mabn, string macls, DateTime ngaykcb, string madt, decimal noitru)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, madt, noitru, dongia, thangkt, namkt) VALUES ($1, 'KB1', $2, $3, $4, $5, 50000, '12', '2026')",
                mabn, macls, ngaykcb, madt, noitru);
        }

        private int UpdateHA(string mabn, DateTime ngaykcb, DataTable dtMoTa, bool flagSave)
        {
            return objChiDinhCLS.UpdateHA(mabn, "KB1", "CD-XQ", ngaykcb, 2, "", "", "<b>Bình thường</b>", "Bình thường", "", "Phổi sáng", "tk-cd", "NV-CD", "", "F35", 1, "", 1, 0,
                "12", "2026", dtMoTa, "MAY-CD", false, ngaykcb, flagSave);
        }

        [Fact]
        public void PerformsAnImagingRequestAndWritesItsResult()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 15, 8, 0, 0);
            Request("BN-CD", "CD-XQ", ngaykcb, null, 0);
            objChiDinhCLS.SetDaKham("BN-CD", "KB1", "CD-XQ", ngaykcb, 1, "MAY-CD");
            Assert.Equal("MAY-CD", objChiDinhCLS.GetMayDangThucHien("BN-CD", "KB1", "CD-XQ", ngaykcb));
            Assert.False(objChiDinhCLS.CheckDelete("BN-CD", "KB1", "CD-XQ", ngaykcb));
            DataTable dtMoTa = Tables.Of("mamt,noidung", "MT-P", "Hai phổi sáng");
            Assert.Equal(1, UpdateHA("BN-CD", ngaykcb, dtMoTa, false));
            Assert.Equal(1, objChiDinhCLS.GetDaKham("BN-CD", "KB1", "CD-XQ", ngaykcb));

            Assert.Equal(1, UpdateHA("BN-CD", ngaykcb, dtMoTa, true));
            Assert.Equal(2, objChiDinhCLS.GetDaKham("BN-CD", "KB1", "CD-XQ", ngaykcb));
            Assert.Equal("Bình thường", objChiDinhCLS.GetBenhNhanDaKham("BN-CD", "KB1", ngaykcb, "CD-XQ").Rows[0]["ketluan_plaintext"]);
            Assert.Equal("Hai phổi sáng", DataProvider.GetScalar("SELECT noidung FROM psmotabenhly WHERE mabn = 'BN-CD'"));
            Assert.Equal(ngaykcb, DataProvider.GetScalar("SELECT ngaycd FROM pskhamha WHERE mabn = 'BN-CD'"));
            new PsKhamHA().HuyKetQua("BN-CD", "KB1", "CD-XQ", "", "", "", "", ngaykcb, ngaykcb, "", "12", "2026");
            Assert.Equal(1, UpdateHA("BN-CD", ngaykcb, dtMoTa, true));
            Assert.False((bool)DataProvider.GetScalar("SELECT huy FROM pskhamha WHERE mabn = 'BN-CD'"));
            string idpacs = objChiDinhCLS.UpdateIDPACS("BN-CD", "KB1", ngaykcb, "CD-XQ");
            Assert.StartsWith("BN-CD.", idpacs);
            Assert.Equal(idpacs, objChiDinhCLS.UpdateIDPACS("BN-CD", "KB1", ngaykcb, "CD-XQ"));
            Assert.Equal("MAY-CD", objChiDinhCLS.GetThongTinColumn("BN-CD", "KB1", "CD-XQ", ngaykcb, "tenmay"));
        }

        [Fact]
        public void AnAbsentRequestGetsNoResult()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 15, 9, 0, 0);

            Assert.Equal(0, UpdateHA("BN-VANG", ngaykcb, new DataTable(), true));
            Assert.Empty(objChiDinhCLS.GetBenhNhanDaKham("BN-VANG", "KB1", ngaykcb, "CD-XQ").Rows);
        }

        [Fact]
        public void InsuranceDecidesWhoPaysAndCountsSplitInAndOutpatients()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 16, 8, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO dmdoituong VALUES ('BH-C', 'BHYT', 80), ('DV-C', 'Dịch vụ', 0); INSERT INTO dmloaicls (maloai, diengiai) VALUES ('SH-C', 'XN');"
                + " INSERT INTO dmcls (macls, tencls, maloai) VALUES ('C-GLU', 'Glucose', 'SH-C'), ('CD-XQ', 'X quang', NULL)");
            Request("BN-C1", "C-GLU", ngaykcb, "BH-C", 0);
            Request("BN-C2", "C-GLU", ngaykcb, "DV-C", 1);

            Assert.True(objChiDinhCLS.CheckBHYT("BN-C1", "KB1", "C-GLU", ngaykcb));
            Assert.False(objChiDinhCLS.CheckDichVu("BN-C1", "KB1", "C-GLU", ngaykcb));
            Assert.True(objChiDinhCLS.CheckDichVu("BN-C2", "KB1", "C-GLU", ngaykcb));
            Assert.Equal(50000m, objChiDinhCLS.GetXNDichVu("BN-C2", "KB1", ngaykcb));
            Assert.Equal(2L, objChiDinhCLS.GetLuotXetNghiemChiDinh(ngaykcb, ngaykcb, 2, "12", "2026", "").Select("macls = 'C-GLU'")[0]["soluot"]);
            Assert.Equal(1L, objChiDinhCLS.GetLuotXetNghiemChiDinh(ngaykcb, ngaykcb, 1, "12", "2026", "").Select("macls = 'C-GLU'")[0]["soluot"]);
        }
    }
}
