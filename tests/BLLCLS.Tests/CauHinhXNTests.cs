using System;
using System.Data;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class CauHinhXNTests
    {
        [Fact]
        public void LaysServicesOutInTheSlotsOfTheirKind()
        {
            DALCLS.DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, macls37, maloai) VALUES ('XN-HC', '22.0120', 'HH'), ('XN-TC', '22.0121', 'HH')");
            CauHinhXN objCauHinhXN = new CauHinhXN();
            objCauHinhXN.CreateTable(2, 0, 0, 0, 0, 0);
            objCauHinhXN.Add("HH", 1);
            objCauHinhXN.Update(Tables.Of("maloai,thutu,macls", "HH", 3, "XN-HC"), 0);
            objCauHinhXN.Update(Tables.Of("maloai,thutu,macls37", "HH", 1, "22.0121"), 1);

            Assert.True(objCauHinhXN.ExistsSTT("HH", 3));
            Assert.False(objCauHinhXN.ExistsSTT("HH", 4));
            Assert.Equal("3", objCauHinhXN.Exists("XN-HC", "HH"));
            Assert.Equal("1", objCauHinhXN.Exists37("22.0121", "HH"));
            Assert.Equal("XN-TC", Assert.Single(objCauHinhXN.GetChuaCauHinhXN("HH").Select("macls LIKE 'XN-%'"))["macls"]);
            objCauHinhXN.Update("HH");
            Assert.Equal("", objCauHinhXN.Exists("XN-HC", "HH"));
        }

        [Fact]
        public void AFailingMicrobiologyRowLeavesTheLayoutAsItWas()
        {
            CauHinhXN objCauHinhXN = new CauHinhXN();
            objCauHinhXN.CreateTable(0, 0, 0, 0, 1, 0);
            DataTable visinh = Tables.Of("macls,thutu", "VS-CAY", 1, "VS-CAY", 2);

            Assert.ThrowsAny<Exception>(() => objCauHinhXN.Update(Tables.Of("maloai,thutu,macls", "VS", 1, "VS-NHUOM"), visinh, 0));
            Assert.Equal("", objCauHinhXN.Exists("VS-NHUOM", "VS"));
        }
    }
}
