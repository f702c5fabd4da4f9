using System;
using System.Data;
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class PsKhamTests
    {
        [Fact]
        public void WritesAnImagingResultAndCancelsIt()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 17, 8, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb) VALUES ('BN-HA', 'KB1', 'HA-SA', $1)", ngaykcb);
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhcls (madv, maphong, tenmay, macls) VALUES ('DV1', 'P-HA', 'MAY-HA', 'HA-SA')");
            PsKhamHA objPsKhamHA = new PsKhamHA();
            objPsKhamHA.pskhamha = new DALCLS.Entity.PsKhamHA { mabn = "BN-HA", makb = "KB1", macls = "HA-SA", ngaykcb = ngaykcb, manv_th = "NV-HA", ketluan = "Gan nhiễm mỡ",
                thangkt = "12", namkt = "2026" };
            DataTable dtThoiGian = null;
            objPsKhamHA.Add(Tables.Of("mamt,noidung", "MT-GAN", "Gan tăng âm"), "tk-ha", "MAY-HA", "DV1", false, ngaykcb.AddHours(1), Tables.Of("manv,loai", "NV-HA", "Bác sĩ"),
                null, "NV-HA", ref dtThoiGian);
            objPsKhamHA.HuyKetQua("BN-HA", "KB1", "HA-SA", "Siêu âm", "tk-ha", "MAY-HA", "Lê H", ngaykcb, ngaykcb, "", "11", "2026");

            Assert.True(objPsKhamHA.CheckTH("BN-HA", "KB1", "HA-SA", ngaykcb));
            Assert.Equal(ngaykcb.AddHours(1), dtThoiGian.Rows[0]["ngaythuchien"]);
            Assert.Equal(2m, DataProvider.GetScalar("SELECT dath FROM chidinhcls WHERE mabn = 'BN-HA'"));
            DateTime tra = objPsKhamHA.UpdateXacNhanTraKetQuaSieuAm("BN-HA", "KB1", "HA-SA", ngaykcb, "tk-tra");
            Assert.Equal(tra, objPsKhamHA.UpdateXacNhanTraKetQuaSieuAm("BN-HA", "KB1", "HA-SA", ngaykcb, "tk-khac"));

            objPsKhamHA.HuyKetQua("BN-HA", "KB1", "HA-SA", "Siêu âm", "tk-ha", "MAY-HA", "Lê H", ngaykcb, ngaykcb, "\\\\pacs\\anh", "12", "2026");
            Assert.False(objPsKhamHA.CheckTH("BN-HA", "KB1", "HA-SA", ngaykcb));
            Assert.Equal(0m, DataProvider.GetScalar("SELECT dath FROM chidinhcls WHERE mabn = 'BN-HA'"));
            Assert.Single(objPsKhamHA.GetBenhNhanHuyKetQua(ngaykcb, "DV1", "P-HA", "MAY-HA").Rows);
            Assert.Single(new PsMotaBenhly().GetMoTaHuyKetQua(ngaykcb, "DV1", "P-HA", "MAY-HA").Rows);
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-ha'"));
            Assert.Empty(objPsKhamHA.GetLuotChanDoanCLS(ngaykcb, ngaykcb, 2, "12", "2026", "", "").Rows);
            objPsKhamHA.Add(new DataTable(), "tk-ha", "MAY-HA", "DV1", false, ngaykcb, new DataTable(), null, "NV-HA", ref dtThoiGian);
            Assert.True(objPsKhamHA.CheckTH("BN-HA", "KB1", "HA-SA", ngaykcb));
        }

        [Fact]
        public void WritesLaboratoryResultsAndCancelsOne()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 17, 9, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, bschidinh) VALUES ('BN-XN', 'KB1', 'XN-A', $1, 'BS1'), ('BN-XN', 'KB1', 'XN-B', $1, 'BS1')", ngaykcb);
            PsKhamXN objPsKhamXN = new PsKhamXN();
            objPsKhamXN.pskhamxn = new DALCLS.Entity.PsKhamXN { mabn = "BN-XN", makb = "KB1", ngaykcb = ngaykcb, bschidinh = "BS1", manv = "NV-XN", ngayxn = ngaykcb.AddHours(2),
                tenmay = "MAY-XN", thangkt = "12", namkt = "2026" };
            objPsKhamXN.Add(Tables.Of("macls,ketqua", "XN-A", "5.4", "XN-B", "7.0"), "BH", "S9");
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls) VALUES ('XN-A')");
            Assert.Empty(objPsKhamXN.GetLuotXetNghiemCT(ngaykcb, ngaykcb, "12", "2026", 2, "", 0).Rows);

            Assert.True(objPsKhamXN.CheckTH("BN-XN", "KB1", ngaykcb, "MAY-XN", "XN-B,XN-C"));
            Assert.Equal("5.4", objPsKhamXN.GetXetNghiem("BN-XN", "KB1", ngaykcb, "XN-A")["ketqua"]);
            objPsKhamXN.HuyKetQua("BN-XN", "KB1", "NV-XN", "tk-xn", "MAY-XN", "Mai K", ngaykcb, ngaykcb.AddHours(2), Tables.Of("macls", "XN-A"), 0);

            Assert.Null(objPsKhamXN.GetXetNghiem("BN-XN", "KB1", ngaykcb, "XN-A"));
            Assert.Equal("0,2", DataProvider.GetScalar("SELECT string_agg(CAST(dath AS text), ',' ORDER BY macls) FROM chidinhcls WHERE mabn = 'BN-XN'"));
            Assert.False(objPsKhamXN.CheckKhoa("BN-XN", "KB1", ngaykcb));
            objPsKhamXN.UpdateDaKhoa("BN-XN", "KB1", "NV-XN", "BS1", ngaykcb, 1, "tk-xn", "MAY-XN", "Mai K");
            Assert.True(objPsKhamXN.CheckKhoa("BN-XN", "KB1", "NV-XN", "BS1", ngaykcb));
            objPsKhamXN.pskhamxn.bschidinh = "BS2";
            objPsKhamXN.Update(Tables.Of("macls,ketqua", "XN-A", "6"), ngaykcb);
            Assert.Null(objPsKhamXN.GetXetNghiem("BN-XN", "KB1", ngaykcb, "XN-A"));
        }

        [Fact]
        public void IssuesReagentsOnlyFromStockThatHoldsThem()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 17, 10, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, mamau) VALUES ('XN-HC2', 'M-HC'); INSERT INTO quidoimau (mamau, mahh, soluong) VALUES ('M-HC', 'HC-A', 2);"
                + " INSERT INTO pstonkhoxn (thangkt, namkt, makho, mahh, tondau, toncuoi) VALUES ('12', '2026', 'K-XN', 'HC-A', 3, 3)");
            PsMauXN objPsMauXN = new PsMauXN();
            DataTable dichvu = Tables.Of("macls", "XN-HC2");
            Assert.True(objPsMauXN.CheckHoaChat("BN-MX", "KB1", "12", "2026", ngaykcb, dichvu));
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                objPsMauXN.Add("BN-MX", "KB1", ngaykcb, ngaykcb, "12", "2026", dichvu, tran);
                objPsMauXN.DuyetXuatKho("BN-MX", "KB1", ngaykcb, ngaykcb, "12", "2026", Tables.Of("makho,mahh,soluong", "K-XN", "HC-A", 2m), tran);
            });

            Assert.Equal(1m, DataProvider.GetScalar("SELECT toncuoi FROM pstonkhoxn WHERE mahh = 'HC-A'"));
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhthuchienxn (tenmay, macls) VALUES ('MAY-MX', 'XN-HC2')");
            Assert.True(new PsKhamXN().CheckLayMau("BN-MX", "KB1", ngaykcb, 1, "MAY-MX"));
            Assert.False(objPsMauXN.CheckHoaChat("BN-MX2", "KB1", "12", "2026", ngaykcb, dichvu));
            Assert.ThrowsAny<Exception>(() => DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                objPsMauXN.DuyetXuatKho("BN-MX2", "KB1", ngaykcb, ngaykcb, "12", "2026", Tables.Of("makho,mahh,soluong", "K-XN", "HC-A", 2m), tran);
            }));
            Assert.Equal(2m, Assert.Single(objPsMauXN.GetHoaChat(ngaykcb).Select())["soluong"]);
        }

        [Fact]
        public void KeepsTheDescriptionLinesOfAResult()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 17, 11, 0, 0);
            PsMotaBenhly objPsMotaBenhly = new PsMotaBenhly();
            objPsMotaBenhly.psmotabenhly = new DALCLS.Entity.PsMotaBenhly { mabn = "BN-MT", makb = "KB1", macls = "GPB", ngaykcb = ngaykcb, mamt = "MT-DT", noidung = "Mảnh" };
            objPsMotaBenhly.Add();
            objPsMotaBenhly.psmotabenhly.noidung = "Mảnh mô 2cm";
            objPsMotaBenhly.Update();

            Assert.Equal("Mảnh mô 2cm", objPsMotaBenhly.GetData("BN-MT", "KB1", ngaykcb, "GPB").Rows[0]["noidung"]);
            Assert.True(objPsMotaBenhly.Exists("MT-DT"));
            objPsMotaBenhly.Remove("mabn", "BN-MT");
            Assert.False(objPsMotaBenhly.Exists("MT-DT"));
        }
    }
}
