/*
 * Covers the PsHinhAnh images of one exam and read-only reports over contracts and vouchers. All
 * of these are seeded with direct SQL except the images, which go in through Add.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class ImageAndContractTests
    {
        [Fact]
        public void KeepsAnExamsImagesAndTheChosenOnes()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 9, 9, 0, 0);
            PsHinhAnh objPsHinhAnh = new PsHinhAnh();
            // Three images with stt 1 to 3; chon is false only for stt 2.
            for (int stt = 1; stt <= 3; stt++)
            {
                objPsHinhAnh.pshinhanh = new DALCLS.Entity.PsHinhAnh { mabn = "BN-HA", makb = "KB1", macls = "SA01", ngaykcb = ngaykcb, stt = stt,
                    hinhanh = new byte[] { (byte)stt }, chon = stt != 2, thangkt = "12", namkt = "2026" };
                objPsHinhAnh.Add();
            }
            // With stt given, only that image goes; the later call without stt removes every image
            // of the exam.
            objPsHinhAnh.Remove("BN-HA", "KB1", ngaykcb, "SA01", 3);

            Assert.Equal(2, objPsHinhAnh.GetDataBy("BN-HA", "KB1", ngaykcb, "SA01", "12", "2026").Rows.Count);
            // Image 3 is removed and image 2 is not chosen, so only the chosen image with byte 1
            // remains for GetDICOM.
            Assert.Equal(new byte[] { 1 }, Assert.Single(objPsHinhAnh.GetDICOM("BN-HA", "KB1", "SA01", ngaykcb).Select())["hinhanh"]);
            objPsHinhAnh.Remove("BN-HA", "KB1", ngaykcb, "SA01");
            Assert.False(objPsHinhAnh.Exists("BN-HA", "KB1", "SA01", ngaykcb));
        }

        [Fact]
        public void ReadsAContractsVouchersAndServices()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO pshdxn (sohd, makh, madv, thangkt, namkt) VALUES ('HD1', 'KH1', 'DV-H', '12', '2026'), ('HD2', 'KH2', 'DV-H', '12', '2026')");
            DataProvider.ExecuteNonQuery("INSERT INTO pshdxncls VALUES ('HD1', 'GLU', 10, 20000), ('HD2', 'GLU', 5, 20000)");
            DataProvider.ExecuteNonQuery("INSERT INTO chungtu (sohd, kyhieu, loai, makh, thangkt, namkt) VALUES ('CT1', 'XQ', 2, 'DV-H', '12', '2026'), ('CT2', 'XQ', 3, 'DV-H', '12', '2026')");
            DataProvider.ExecuteNonQuery("INSERT INTO chungtuct (sohd, mahh, soluong, mabn, phuchoi) VALUES ('CT1', 'F35', 4, 'BN1', false), ('CT1', 'F35', 2, 'BN2', true), ('CT2', 'F35', 1, NULL, false)");
            PsHDXN objPsHDXN = new PsHDXN();
            HDXNCLS objHDXNCLS = new HDXNCLS();

            // GetKhac lists the other contracts of the same madv and period, so HD1 yields HD2.
            Assert.Equal("HD2", Assert.Single(objPsHDXN.GetKhac("HD1", "DV-H", "12", "2026").Select())["sohd"]);
            // The loai 2 voucher CT1 sums 4 and 2 to 6; the loai 3 voucher CT2 alone gives 1.
            Assert.Equal(6m, Assert.Single(objPsHDXN.GetPhimXQuang("DV-H", "12", "2026").Select())["soluong"]);
            Assert.Equal(1m, Assert.Single(objPsHDXN.GetXuatDieuVeXQ("DV-H", "12", "2026").Select())["soluong"]);
            // Of CT1's lines, only BN1 has phuchoi false, and CT2's line without mabn is not
            // expected here.
            Assert.Equal("BN1", Assert.Single(objHDXNCLS.GetPhimChuaPhucHoi("12", "2026").Select())["mabn"]);
            // GLU is on both contracts: 10 and 5 at 20000 give 200000 plus 100000.
            Assert.Equal(300000m, objHDXNCLS.GetTheKho("12", "2026").Select("macls = 'GLU'")[0]["thanhtien"]);
        }
    }
}
