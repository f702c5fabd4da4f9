using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class DmNhomThucHienTests
    {
        private readonly DmNhomThucHien objDmNhomThucHien = new DmNhomThucHien();

        [Fact]
        public void CountsAStaffMembersExaminationsOfAGroupOnADay()
        {
            objDmNhomThucHien.NhomThucHienHA = new DALCLS.Entity.DmNhomThucHienHA { manhom = objDmNhomThucHien.GetMaxBy("CT"), tennhom = "CT", toida = 2 };
            objDmNhomThucHien.Add();
            objDmNhomThucHien.AddChiTiet("CT001", "CT-SO");
            objDmNhomThucHien.AddChiTiet("CT001", "CT-BUNG");
            DateTime ngaylv = new DateTime(2026, 12, 9);
            DataProvider.ExecuteNonQuery("INSERT INTO pskhamha (mabn, makb, macls, ngaykcb, manv_th, thangkt, namkt) VALUES"
                + " ('BN1', 'KB1', 'CT-SO', '2026-12-09 08:00', 'NV-CT', '12', '2026'), ('BN2', 'KB1', 'CT-BUNG', '2026-12-09 09:00', 'NV-CT', '12', '2026'),"
                + " ('BN3', 'KB1', 'CT-BUNG', '2026-12-08 09:00', 'NV-CT', '12', '2026'), ('BN4', 'KB1', 'XQ', '2026-12-09 09:00', 'NV-CT', '12', '2026')");

            Assert.Equal("CT001", objDmNhomThucHien.GetMaNhom("CT-BUNG"));
            Assert.Equal(2m, objDmNhomThucHien.GetToiDa("CT001"));
            Assert.Equal(2m, objDmNhomThucHien.KiemTraSoLuongToiDa("NV-CT", "CT-SO", ngaylv, "12", "2026"));
            Assert.Equal(0m, objDmNhomThucHien.KiemTraSoLuongToiDa("NV-CT", "XQ", ngaylv, "12", "2026"));

            objDmNhomThucHien.RemoveChiTiet("CT001", "CT-BUNG");
            Assert.Equal("", objDmNhomThucHien.GetTenNhom("CT-BUNG"));
            Assert.Equal(1m, objDmNhomThucHien.KiemTraSoLuongToiDa("NV-CT", "CT-SO", ngaylv, "12", "2026"));
            objDmNhomThucHien.Remove();
            Assert.Equal(0m, objDmNhomThucHien.KiemTraSoLuongToiDa("NV-CT", "CT-SO", ngaylv, "12", "2026"));
        }

        [Fact]
        public void ARequestIsInsuredWhenItsCategoryHasAShare()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 9, 8, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO dmdoituong VALUES ('BH-N', 'BHYT', 100), ('TP-N', 'Thu phí', 0)");
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, madt) VALUES ('BN-B', 'KB1', 'CT-SO', $1, 'BH-N'), ('BN-T', 'KB1', 'CT-SO', $1, 'TP-N')", ngaykcb);

            Assert.True(objDmNhomThucHien.CheckBHYT("BN-B", "KB1", "CT-SO", ngaykcb));
            Assert.False(objDmNhomThucHien.CheckBHYT("BN-T", "KB1", "CT-SO", ngaykcb));
            Assert.False(objDmNhomThucHien.CheckBHYT("BN-B", "KB1", "CT-SO", ngaykcb.AddDays(1)));
        }
    }
}
