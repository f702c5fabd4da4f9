using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class SttCLSTests
    {
        private readonly DateTime ngaydk = new DateTime(2026, 12, 18, 7, 0, 0);

        private SttCLS Card(string mabn, int phut)
        {
            SttCLS objSttCLS = new SttCLS();
            objSttCLS.pssttcls = new DALCLS.Entity.PsSttCLS { mabn = mabn, makb = "KB1", maphong = "P-LM", kho = "", ngaydk = ngaydk.AddMinutes(phut), thangkt = "12", namkt = "2026" };
            return objSttCLS;
        }

        private static DataTable DichVu()
        {
            return Tables.Of("macls", "LM-GLU");
        }

        [Fact]
        public void NumbersTheVisitsOfARoomAndTakesTheirSamples()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, mamau) VALUES ('LM-GLU', 'M-LM')");
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, bschidinh) VALUES ('BN-L1', 'KB1', 'LM-GLU', $1, 'BS1')", ngaydk);
            SttCLS the1 = Card("BN-L1", 0);
            Assert.Equal(1m, the1.Add("BS1", DichVu(), ngaydk, "NV-LM"));
            Assert.Equal(2m, Card("BN-L2", 5).Add("", new DataTable(), ngaydk, "NV-LM"));
            Assert.Equal("P-LM", DataProvider.GetScalar("SELECT maphong FROM chidinhcls WHERE mabn = 'BN-L1'"));

            the1.LayMau("BS1", DichVu(), ngaydk.AddMinutes(10), ngaydk, "NV-LM");
            Assert.Equal(1m, DataProvider.GetScalar("SELECT dath FROM chidinhcls WHERE mabn = 'BN-L1'"));
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM psmauxn WHERE mabn = 'BN-L1'"));
            the1.BoLayMau("BS1", DichVu(), "tk-lm", "MAY01", "Phan M", ngaydk);
            Assert.Equal(0m, DataProvider.GetScalar("SELECT dath FROM chidinhcls WHERE mabn = 'BN-L1'"));
            Assert.Equal(0L, DataProvider.GetScalar("SELECT COUNT(*) FROM psmauxn WHERE mabn = 'BN-L1'"));
            Assert.Equal("UpdateBoLayMau", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-lm'"));
        }

        [Fact]
        public void SynchronisingGivesTheDaysNumbersInOrderOfRegistration()
        {
            SttCLS objSttCLS = Card("BN-D1", 30);
            objSttCLS.pssttcls.maphong = "P-DB";
            objSttCLS.pssttcls.stt = 7;
            objSttCLS.Add();
            SttCLS sau = Card("BN-D2", 40);
            sau.pssttcls.maphong = "P-DB";
            sau.pssttcls.stt = 3;
            sau.Add();
            objSttCLS.DongBoSTT(ngaydk, "12", "2026");

            Assert.Equal(1m, objSttCLS.GetSTT("BN-D1", "KB1", "P-DB", "", ngaydk));
            Assert.Equal(2m, objSttCLS.GetSTT("BN-D2", "KB1", "P-DB", "", ngaydk));
            Assert.Equal(ngaydk.AddMinutes(40), objSttCLS.GetNgayDK("BN-D2", "KB1", "P-DB", "", 2));
        }
    }
}
