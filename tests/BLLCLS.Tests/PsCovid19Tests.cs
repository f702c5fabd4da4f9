using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class PsCovid19Tests
    {
        private readonly PsCovid19 objPsCovid19 = new PsCovid19();

        private void Add(string mabn, DateTime ngaykcb, string thangkt)
        {
            objPsCovid19.Add(mabn, "KB1", "", 0, "COV", ngaykcb, ngaykcb, "", ngaykcb, "", "NV-LM", "", "Khoa XN", "Dịch họng", "", "", 1, 0, 0, "Khoa KB",
                ngaykcb, "", "NV-NM", "Đạt", 1, "", "", thangkt, "2026", "tk-lap");
        }

        private void WriteResult(string mabn, DateTime ngaykcb, DateTime ngaythuchien)
        {
            objPsCovid19.UpdateKetQua(mabn, "KB1", "COV", ngaykcb, "Dịch họng", "1", ngaykcb, "", ngaykcb, "", "NV-NM", "Đạt", 1, "", "", "Khoa KB", "Dịch họng", 1,
                "1", ngaythuchien, "", 0, "Âm tính", "", 0, "", "", "NV-TH", "NV-KT", ngaythuchien, "", ngaythuchien, "", "TK", "LD", 1);
        }

        [Fact]
        public void WritesATestAndCancelsItsResult()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 2, 9, 0, 0);
            Add("BN-CV", ngaykcb, "12");
            Assert.False(objPsCovid19.HuyKetQua("BN-CV", "KB1", "", "COV", "", ngaykcb, "tk-cv", "MAY01"));
            WriteResult("BN-CV", ngaykcb, ngaykcb.AddHours(4));

            Assert.Equal("Âm tính", objPsCovid19.GetKetLuan("BN-CV", "KB1", "COV", ngaykcb));
            Assert.True(objPsCovid19.HuyKetQua("BN-CV", "KB1", "Ngô E", "COV", "SARS-CoV-2", ngaykcb, "tk-cv", "MAY01"));
            Assert.Equal("", objPsCovid19.GetKetLuan("BN-CV", "KB1", "COV", ngaykcb));
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-cv'"));

            objPsCovid19.Remove("BN-CV", "KB1", "COV", "SARS-CoV-2", ngaykcb, "Ngô E", "tk-cv", "MAY01", "XN");
            Assert.False(objPsCovid19.CheckExists("BN-CV", "KB1", "COV", ngaykcb));
            Assert.Equal(2L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-cv'"));
        }

        [Fact]
        public void TheBookTakesThePeriodOrTheDaysOfRequestOrTest()
        {
            Add("BN-S1", new DateTime(2026, 10, 30), "11");
            WriteResult("BN-S1", new DateTime(2026, 10, 30), new DateTime(2026, 11, 2));
            DateTime tu = new DateTime(2026, 11, 1), den = new DateTime(2026, 11, 5);

            Assert.Single(objPsCovid19.GetSoCovid("11", "2026", tu, den, 1, true).Select("mabn = 'BN-S1'"));
            Assert.Empty(objPsCovid19.GetSoCovid("11", "2026", tu, den, 0, true).Select("mabn = 'BN-S1'"));
            Assert.Single(objPsCovid19.GetSoCovid("11", "2026", tu, den, 0, false).Select("mabn = 'BN-S1'"));
        }
    }
}
