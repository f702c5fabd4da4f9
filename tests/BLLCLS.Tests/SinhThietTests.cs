using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Biopsies have no writer in the BLL: the test puts one in with SQL.
    [Collection("Database")]
    public class SinhThietTests
    {
        [Fact]
        public void DeletesABiopsyAndLogsIt()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 7, 10, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO sinhthiet (mabn, makb, macls, ngaykcb, manvtraketqua) VALUES ('BN-ST', 'KB1', 'ST01', $1, 'NV-ST')", ngaykcb);
            SinhThiet objSinhThiet = new SinhThiet();

            Assert.Equal("NV-ST", objSinhThiet.GetMaNV("BN-ST", "KB1", "ST01", ngaykcb));
            Assert.Single(objSinhThiet.GetData().Select("mabn = 'BN-ST'"));
            objSinhThiet.Remove("BN-ST", "KB1", "ST01", "NV-ST", "MAY01", "GPB", ngaykcb);

            Assert.Equal("", objSinhThiet.GetMaNV("BN-ST", "KB1", "ST01", ngaykcb));
            Assert.Equal("GPB: BN-ST, KB1, ST01, 07/12/2026 10:00", DataProvider.GetScalar("SELECT noidung FROM nhatky WHERE taikhoan = 'NV-ST' AND tenbang = 'sinhthiet'"));
        }
    }
}
