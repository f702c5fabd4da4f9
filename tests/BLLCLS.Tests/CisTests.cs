using System;
using System.Data;
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class CisTests
    {
        private static DataTable Lines(params object[] mahhSoluong)
        {
            DataTable dt = Tables.Of("mahh,soluong,giaxuat,handung,solo");
            for (int i = 0; i < mahhSoluong.Length; i += 2)
            {
                dt.Rows.Add(mahhSoluong[i], mahhSoluong[i + 1], 1000m, "12/2027", "L1");
            }
            return dt;
        }

        [Fact]
        public void WritesAVoucherWithItsLinesAndHasItReceived()
        {
            ChungTu objChungTu = new ChungTu();
            objChungTu.chungtu = new DALCLS.Entity.ChungTu { sohd = objChungTu.GetMaxSoHD("MAY-CT", "12", "2026"), kyhieu = "XN", loai = 2, makh = "KH-CT", thangkt = "12", namkt = "2026" };
            objChungTu.Add(Lines("HC1", 5m, "HC2", 1m));
            objChungTu.Update(Lines("HC1", 4m));

            Assert.Equal("MAY-CT122026001", objChungTu.chungtu.sohd);
            Assert.Equal(4m, Assert.Single(objChungTu.GetDataBy("MAY-CT122026001").Select())["soluong"]);
            Assert.True(objChungTu.CheckChuaNhan("12", "2026", "XN", "KH-CT", 2));
            Assert.Equal(1, objChungTu.NhanChungTu("MAY-CT122026001", "KH-CT", "12", "2026"));
            Assert.False(objChungTu.CheckChuaNhan("12", "2026", "XN", "KH-CT", 2));
            objChungTu.Update(Tables.Of("mahh,soluong,giaxuat,handung,solo,mabn,makb,macls", "F-CT", 1m, 0m, "", "", "BN-CT", "KB1", "XQ1"));
            objChungTu.PhucHoiPhim("BN-CT", "KB1", "", "XQ1", "MAY-CT122026001", "F-CT", "", 0, "", "", 1, "12", "2026", "tk-ph", "");
            Assert.Equal(true, DataProvider.GetScalar("SELECT phuchoi FROM chungtuct WHERE mahh = 'F-CT'"));
        }

        [Fact]
        public void AFailingLineLeavesTheVoucherAsItWas()
        {
            ChungTu objChungTu = new ChungTu();
            objChungTu.chungtu = new DALCLS.Entity.ChungTu { sohd = "CT-RB", kyhieu = "XN", loai = 1, makh = "KH-RB", thangkt = "12", namkt = "2026" };
            objChungTu.Add(Lines("HC1", 1m));
            objChungTu.chungtu.makh = "KH-DOI";

            Assert.ThrowsAny<Exception>(() => objChungTu.Update(Lines("HC1", 2m, "HC3", "nhiều")));
            Assert.Equal("KH-RB", DataProvider.GetScalar("SELECT makh FROM chungtu WHERE sohd = 'CT-RB'"));
            Assert.Equal(1m, Assert.Single(objChungTu.GetDataBy("CT-RB").Select())["soluong"]);
        }

        [Fact]
        public void KeepsCardiacUltrasoundMeasurementsOnce()
        {
            CauHinhSATim objCauHinhSATim = new CauHinhSATim();
            objCauHinhSATim.CreateData(7);
            objCauHinhSATim.CreateData(7);
            objCauHinhSATim.CreateData(8);
            DataProvider.ExecuteNonQuery("INSERT INTO psmotabenhly (mabn, makb, macls, ngaykcb, mamt) VALUES ('BN-ST', 'KB1', 'SA-TIM', '2026-12-01', 'FS')");
            Assert.Single(new PsMotaBenhly().GetSieuAmTim("BN-ST", "KB1", new DateTime(2026, 12, 1), "SA-TIM").Rows);
            DataTable dt = objCauHinhSATim.GetData(7);
            dt.Rows[4]["chiso"] = "LVEF";
            objCauHinhSATim.UpdateCauHinh(dt, "tk-sat", "MAY01", "EF thành LVEF");

            Assert.Equal(8, objCauHinhSATim.GetData(7).Rows.Count);
            Assert.Equal("LVEF", objCauHinhSATim.GetData(7).Rows[4]["chiso"]);
            Assert.Equal("EF thành LVEF", DataProvider.GetScalar("SELECT noidung FROM nhatky WHERE taikhoan = 'tk-sat'"));
        }

        [Fact]
        public void KeepsTheLinesOfADescriptionTemplate()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhcls (madv, maphong, tenmay, macls) VALUES ('DV1', 'P-MT', 'MAY-MT', 'GPB-MT')");
            ChiTietMotaBenhly objChiTiet = new ChiTietMotaBenhly();
            objChiTiet.chitietmotabenhly = new DALCLS.Entity.DmChiTietMotaBenhly { mamt = "MT-CT", stt = objChiTiet.GetMaxBy("MT-CT") + 1, noidung = "Đại thể:", macls = "GPB-MT" };
            objChiTiet.Add();

            Assert.Equal(1m, objChiTiet.GetMaxBy("MT-CT"));
            Assert.Equal("Đại thể:", Assert.Single(objChiTiet.GetMoTaBenhLy("DV1", "P-MT", "MAY-MT").Select())["noidung"]);
        }

        [Fact]
        public void ReadsTheSmallLookups()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO congno (mabn, makb, maba, tamung) VALUES ('BN-TU', 'KB1', NULL, 200000), ('BN-TU', 'KB1', NULL, 50000);"
                + " INSERT INTO dmcongviec VALUES ('CV1', 'Nông dân'); INSERT INTO dmdantoc VALUES ('TAY', 'Tày') ON CONFLICT DO NOTHING");
            new ChucNang().Add("Phẫu thuật");
            new ChucNang().Add("Phẫu thuật");

            Assert.Equal(250000m, new CongNo().CheckTamUng("BN-TU", "KB1", null));
            Assert.Equal(0m, new CongNo().CheckTamUng("BN-TU", "KB2", null));
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM chucnang WHERE tenchucnang = 'Phẫu thuật'"));
            Assert.Single(new CongViec().GetData().Select("macv = 'CV1'"));
            Assert.Single(new DanToc().GetData().Select("madantoc = 'TAY'"));
            using (NpgsqlConnection conn = DataProvider.OpenConnection())
            {
                Assert.True((DateTime.Now - new ComMon().GetCurrentTimeServer(conn)).Duration() < TimeSpan.FromMinutes(1));
            }
        }
    }
}
