using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class SmallRecordTests
    {
        [Fact]
        public void MarksTheExamAWorkstationCapturesFor()
        {
            HinhAnhTemp objHinhAnhTemp = new HinhAnhTemp();
            objHinhAnhTemp.Add("BN-HA", "KB1", "XQ01", new DateTime(2026, 12, 9, 10, 0, 0), "DV1", "P-HA", "MAY-HA");
            Assert.True(objHinhAnhTemp.Exists("DV1", "P-HA", "MAY-HA"));

            objHinhAnhTemp.hinhanhtemp = new DALCLS.Entity.HinhAnhTemp { madv = "DV1", maphong = "P-HA", tenmay = "MAY-HA" };
            objHinhAnhTemp.Remove();
            Assert.False(objHinhAnhTemp.Exists("DV1", "P-HA", "MAY-HA"));
        }

        [Fact]
        public void ReadsAVisitsLaboratoryResults()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 9, 7, 30, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls) VALUES ('GLU', 'Glucose');"
                + " INSERT INTO kqxetnghiem (mabn, makb, macls, ngaykcb, ketqua) VALUES ('BN-KQ', 'KB-KQ', 'GLU', '2026-12-09 07:30', '5.4')");

            Assert.Equal("Glucose", Assert.Single(new KqXetNghiem().GetData("KB-KQ", ngaykcb).Select())["tencls"]);
            Assert.Empty(new KqXetNghiem().GetData("KB-KQ", ngaykcb.AddDays(1)).Rows);
        }

        [Fact]
        public void KeepsTheMachineCodeOfAKind()
        {
            LoaiCLSMaMay objLoaiCLSMaMay = new LoaiCLSMaMay();
            objLoaiCLSMaMay.LoaiclsMamay = new DALCLS.Entity.LoaiCLSMaMay { maloai = "CT", mamay = "CT-1" };
            objLoaiCLSMaMay.Add();
            objLoaiCLSMaMay.LoaiclsMamay.mamay = "CT-2";
            objLoaiCLSMaMay.Update();

            Assert.Equal("CT-2", objLoaiCLSMaMay.GetData().Select("maloai = 'CT'")[0]["mamay"]);
            objLoaiCLSMaMay.Remove();
            Assert.Empty(objLoaiCLSMaMay.GetData().Select("maloai = 'CT'"));
        }

        [Fact]
        public void KeepsSampleKindsAndTheReagentsTheyUse()
        {
            MauXN objMauXN = new MauXN();
            objMauXN.mauxn = new DALCLS.Entity.MauXN { mamau = "M-HT", tenmau = "Huyết thanh" };
            objMauXN.Add();
            DataProvider.ExecuteNonQuery("INSERT INTO quidoimau VALUES ('M-HT', 'HC1', 0.5)");

            Assert.Equal(0.5m, objMauXN.GetDinhNghiaHoaChat().Select("mamau = 'M-HT'")[0]["soluong"]);
            DataProvider.ExecuteNonQuery("DELETE FROM quidoimau WHERE mamau = 'M-HT'");
            objMauXN.Remove();
            Assert.Empty(objMauXN.GetData().Select("mamau = 'M-HT'"));
        }
    }
}
