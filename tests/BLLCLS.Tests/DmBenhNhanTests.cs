using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Patients, visits and requests come from the registration side: the tests put them in with SQL.
    [Collection("Database")]
    public class DmBenhNhanTests
    {
        private readonly DmBenhNhan objDmBenhNhan = new DmBenhNhan();
        private readonly DateTime ngaylv = new DateTime(2026, 12, 14, 7, 0, 0);

        public DmBenhNhanTests()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmbenhnhan (mabn, hoten, ngaysinh, gioitinh, madantoc) VALUES ('BN-N1', 'Võ Thị G', '2025-06-01', 2, 'KINH')"
                + " ON CONFLICT DO NOTHING");
        }

        private void Request(string mabn, string macls, DateTime ngaykcb, bool dathu)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, bschidinh, dathu, thangkt, namkt) VALUES ($1, 'KB1', $2, $3, 'BS-N', $4, '12', '2026')",
                mabn, macls, ngaykcb, dathu);
        }

        [Fact]
        public void ReadsAPatientAndTheAgeAtAVisit()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmdantoc VALUES ('KINH', 'Kinh') ON CONFLICT DO NOTHING; INSERT INTO psdangky (mabn, makb, ngaydk) VALUES ('BN-N1', 'KB1', '2026-01-10')");

            Assert.Equal("VÕ THỊ G", objDmBenhNhan.GetHoTen("BN-N1", 1));
            Assert.Equal("Kinh", objDmBenhNhan.GetDanToc("BN-N1"));
            Assert.Equal("7 tháng", objDmBenhNhan.GetTuoi("BN-N1", "KB1"));
            Assert.Equal("", objDmBenhNhan.GetHoTen("BN-VANG", 0));
        }

        [Fact]
        public void ListsTheWorkingDaysRequestsOfAWorkstationsServices()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmloaicls (maloai, diengiai) VALUES ('XQ-N', 'HA'); INSERT INTO dmcls (macls, maloai) VALUES ('XQ-N1', 'XQ-N'), ('XQ-N2', 'XQ-N');"
                + " INSERT INTO cauhinhcls (madv, maphong, tenmay, macls) VALUES ('DV1', 'P-N', 'MAY-N', 'XQ-N1')");
            Request("BN-N1", "XQ-N1", ngaylv.AddHours(1), true);
            Request("BN-N1", "XQ-N2", ngaylv.AddHours(1), true);
            Request("BN-N1", "XQ-N1", ngaylv.AddDays(-1), true);

            Assert.Equal("XQ-N1", Assert.Single(objDmBenhNhan.GetDichVuHA("DV1", "P-N", "MAY-N", ngaylv, "12", "2026").Select())["macls"]);
            Assert.Equal("Võ Thị G", Assert.Single(objDmBenhNhan.GetDataHA("DV1", "P-N", "MAY-N", ngaylv, "12", "2026", "").Select())["hoten"]);
            Assert.Single(objDmBenhNhan.GetDataHAHomTruoc_4("DV1", "P-N", "MAY-N", ngaylv.AddDays(-2), ngaylv, "12", "2026").Rows);
        }

        [Fact]
        public void LaboratoryRequestsArePaidOnlyWhenAllOfThemAre()
        {
            DateTime ngaychidinh = ngaylv.AddHours(2);
            DataProvider.ExecuteNonQuery("INSERT INTO dmloaicls (maloai, diengiai) VALUES ('SH-N', 'XN'); INSERT INTO dmcls (macls, maloai) VALUES ('SH-N1', 'SH-N'), ('SH-N2', 'SH-N')");
            Request("BN-N2", "SH-N1", ngaychidinh, true);
            Assert.True(objDmBenhNhan.DaThuTienXN("BN-N2", "KB1", ngaychidinh, "BS-N"));
            Request("BN-N2", "SH-N2", ngaychidinh, false);

            Assert.False(objDmBenhNhan.DaThuTienXN("BN-N2", "KB1", ngaychidinh, "BS-N"));
            Assert.False(objDmBenhNhan.DaThuTienXN("BN-N2", "KB1", ngaychidinh.AddDays(1), "BS-N"));
        }

        [Fact]
        public void FiltersAVisitsResults()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls, maloai, macha) VALUES ('KQ-N1', 'Ure', 'SH', NULL), ('KQ-N2', 'Creatinin', 'SH', 'KQ-N1')");
            DataProvider.ExecuteNonQuery("WITH c AS (INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, madt, madv) VALUES ('BN-N3', 'KB1', 'KQ-N1', $1, 'DT-N', 'DV-N'))"
                + " INSERT INTO kqxetnghiem (mabn, makb, macls, ngaykcb, ketqua, thangkt, namkt) VALUES ('BN-N3', 'KB1', 'KQ-N1', $1, '5.1', '12', '2026'),"
                + " ('BN-N3', 'KB1', 'KQ-N2', $1, '80', '12', '2026')", ngaylv);

            Assert.Equal(2, objDmBenhNhan.GetKetQua("BN-N3", "KB1", ngaylv, "SH", "12", "2026").Rows.Count);
            Assert.Equal(2, objDmBenhNhan.GetSoXetNghiem(ngaylv, ngaylv, "12", "2026", "SH", "DT-N", "DV-N", 0, 1).Rows.Count);
            Assert.Equal("Creatinin", Assert.Single(objDmBenhNhan.GetKetQua("BN-N3", "KB1", ngaylv, "SH", "ketqua = '80'", "12", "2026").Select())["tencls"]);
        }
    }
}
