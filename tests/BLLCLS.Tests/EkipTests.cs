/*
 * Links a team of two to a chidinhcls row through UpdateIDChiDinh, then removes the members one by
 * one. The row keeps its idekip until the Remove call with true, and each Remove writes one nhatky
 * row under the account passed.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class EkipTests
    {
        [Fact]
        public void PutsATeamOnARequestAndTakesAMemberOff()
        {
            DateTime ngaychidinh = new DateTime(2026, 12, 8, 14, 0, 0);
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb) VALUES ('BN-EK', 'KB1', 'PT01', $1)", ngaychidinh);
            Ekip objEkip = new Ekip();
            objEkip.Add("NV-E1", "Phẫu thuật viên chính", "EK1", "12", "2026", "BN-EK", "KB1", "", "PT1", 1, 0, 300000);
            objEkip.Add("NV-E2", "Phụ mổ", "EK1", "12", "2026", "BN-EK", "KB1", "", "PT1", 1, 0, 150000);
            // The row is found by mabn, makb, macls and the exact ngaychidinh used in the insert.
            objEkip.UpdateIDChiDinh("BN-EK", "KB1", "PT01", ngaychidinh, "EK1");

            Assert.Equal(2, objEkip.GetData("EK1").Rows.Count);
            Assert.Equal("EK1", DataProvider.GetScalar("SELECT idekip FROM chidinhcls WHERE mabn = 'BN-EK'"));

            // With false the link stays, even though a member is gone.
            objEkip.Remove("BN-EK", "KB1", "PT01", ngaychidinh, "NV-E2", "EK1", false, "tk-ek", "Trần B", "MAY01");
            Assert.Equal("NV-E1", Assert.Single(objEkip.GetData("EK1").Select())["manv"]);
            Assert.Equal("EK1", DataProvider.GetScalar("SELECT idekip FROM chidinhcls WHERE mabn = 'BN-EK'"));
            objEkip.Remove("BN-EK", "KB1", "PT01", ngaychidinh, "NV-E1", "EK1", true, "tk-ek", "Trần B", "MAY01");
            Assert.Null(DataProvider.GetScalar("SELECT idekip FROM chidinhcls WHERE mabn = 'BN-EK'"));
            // Two Remove calls give two log rows; PostgreSQL's COUNT(*) comes back as a long.
            Assert.Equal(2L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-ek' AND tenbang = 'ekip'"));
        }
    }
}
