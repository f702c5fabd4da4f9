using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class CauHinhTests
    {
        [Fact]
        public void KeepsAWorkstationsSettingsUnderANewName()
        {
            CauHinhMay objCauHinhMay = new CauHinhMay();
            objCauHinhMay.Add("DV1", "Bệnh viện", false, "", "", "MAY-CU", "WIN-M", "XQ");
            // Update renames MAY-CU to MAY-MOI, and the old name no longer exists.
            objCauHinhMay.Update("DV1", "Bệnh viện", true, "TT1", "Tủ trực", "MAY-MOI", "MAY-CU", "WIN-M", "XQ");
            objCauHinhMay.SetUseCobas("MAY-MOI", "WIN-M");

            Assert.True(objCauHinhMay.Exist("MAY-MOI", "WIN-M", "DV1", "XQ"));
            Assert.False(objCauHinhMay.Exist("MAY-CU", "WIN-M", "DV1", "XQ"));
            Assert.Equal("TT1", objCauHinhMay.GetCauHinhMay("WIN-M", "XQ")["khott"]);
            Assert.True(objCauHinhMay.CheckCobas("MAY-MOI", "WIN-M"));
        }

        [Fact]
        public void KeepsAWorkstationsKindsOfTest()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO loaixn VALUES ('HH', 'Huyết học'), ('SH', 'Sinh hóa')");
            CauHinhLoaiXN objCauHinhLoaiXN = new CauHinhLoaiXN();
            // The types are given as SH then HH, but they are read back sorted, and their
            // descriptions are joined with ", ".
            objCauHinhLoaiXN.Update("MAY-LX", Tables.Of("maloaixn", "SH", "HH"));

            Assert.Equal("HH,SH", objCauHinhLoaiXN.GetCauHinhLoaiXN("MAY-LX"));
            Assert.Equal("Huyết học, Sinh hóa", objCauHinhLoaiXN.GetDienGiai("MAY-LX"));
            objCauHinhLoaiXN.DeleteAll("MAY-LX");
            Assert.Empty(objCauHinhLoaiXN.GetCauHinh("MAY-LX").Rows);
        }

        [Fact]
        public void KeepsARoomsServicesAndTheirMinutes()
        {
            CauHinhPhongCLS objCauHinhPhongCLS = new CauHinhPhongCLS();
            objCauHinhPhongCLS.Add("P-A", "NS01", 15);
            objCauHinhPhongCLS.Update("P-A", "NS01", 20);

            // CheckExist gives the room that holds NS01, or "" when that room is the one asked
            // about.
            Assert.Equal("P-A", objCauHinhPhongCLS.CheckExist("P-B", "NS01"));
            Assert.Equal("", objCauHinhPhongCLS.CheckExist("P-A", "NS01"));
            Assert.Equal(20m, objCauHinhPhongCLS.GetCLSTheoPhongThucHien("P-A").Rows[0]["sophut"]);
        }

        [Fact]
        public void KeepsWhoPerformsAWorkstationsTests()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmnhanvien (manv, holot, ten) VALUES ('NV-TX', 'Lý', 'Hà'); INSERT INTO dmcls (macls, maloai) VALUES ('TX-GLU', 'SH')");
            // The last argument is logged as noidung.
            new CauHinhThucHienXNTenMay().Add(Tables.Of("macls,manv", "TX-GLU", "NV-TX"), "MAY-TX", "tk-tx", "Sinh hóa: Lý Hà");

            // hoten joins holot and ten with a space.
            Assert.Equal("Lý Hà", Assert.Single(new CauHinhThucHienXNTenMay().GetNhanVien("MAY-TX", "SH").Select())["hoten"]);
            Assert.Equal("Sinh hóa: Lý Hà", DataProvider.GetScalar("SELECT noidung FROM nhatky WHERE taikhoan = 'tk-tx'"));
        }

        [Fact]
        public void MarksAResultSentByTextMessageOnce()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 6, 8, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb) VALUES ('BN-SMS', 'KB1', 'SMS1', $1)", ngaykcb);
            Cauhinh_CLS_SMS objSMS = new Cauhinh_CLS_SMS();
            objSMS.Update(Tables.Of("macls,sms", "SMS1", true));

            Assert.True(objSMS.CheckSMS("SMS1"));
            Assert.Equal(1, objSMS.UpdateSMS("BN-SMS", "KB1", "SMS1", ngaykcb));
            // The result is already marked as sent, so a second call changes no row.
            Assert.Equal(0, objSMS.UpdateSMS("BN-SMS", "KB1", "SMS1", ngaykcb));
        }

        [Fact]
        public void KeepsBiRadsCategoriesAndLogsTheirChanges()
        {
            BiRads objBiRads = new BiRads();
            objBiRads.birads = new DALCLS.Entity.BiRads { mabr = "BR4", tenbr = "BI-RADS 4", noidung = "Nghi ngờ" };
            objBiRads.Add();
            objBiRads.birads.tenbr = "BI-RADS 4A";
            objBiRads.Update("tk-br", "MAY01");

            Assert.Equal("BI-RADS 4A", objBiRads.GetBiRads("BR4"));
            Assert.Equal("Update", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-br'"));
        }

        [Fact]
        public void KeepsUltrasoundSettingsAndTheirColumnNotes()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls, maloai) VALUES ('SA-GAN', 'Siêu âm gan', 'SA'), ('SA-THAI', 'Siêu âm thai', 'SA')");
            CauHinhSA objCauHinhSA = new CauHinhSA();
            objCauHinhSA.Cauhinhsa = new DALCLS.Entity.CauHinhSA { macls = "SA-GAN", loai = 2, mau = "Gan:" };
            objCauHinhSA.Add();
            // The single quotes in the text must come back unchanged; 3 is the column's position
            // in cauhinhsa.
            objCauHinhSA.Comment("mau", "Mẫu kết quả 'mặc định'");

            Assert.Equal(2, objCauHinhSA.GetLoai("SA-GAN"));
            // SA-GAN now has a setting and is absent from this list, even though its loai is 2.
            Assert.Empty(objCauHinhSA.GetChuaCauHinh(1).Select("macls = 'SA-GAN'"));
            Assert.Equal("Mẫu kết quả 'mặc định'", DataProvider.GetScalar("SELECT col_description('cauhinhsa'::regclass, 3)"));
            // The third argument is logged as tacvu.
            objCauHinhSA.Remove("tk-sa", "MAY01", "Xóa cấu hình", "SA-GAN");
            Assert.Equal("Xóa cấu hình", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-sa'"));
        }
    }
}
