/*
 * Checks that GoiBenh writes and reads on a connection the caller passes, inside the caller's
 * transaction. When no connection is given, Add writes on its own connection.
 */
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class GoiBenhTests
    {
        [Fact]
        public void CallsAPatientOnTheCallersConnection()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmphong (maphong, tenphong, sophong, loaphat) VALUES ('P-GB', 'Siêu âm', 12, 3)");
            GoiBenh objGoiBenh = new GoiBenh();
            objGoiBenh.goibenh = new DALCLS.Entity.GoiBenh { maphong = "P-GB", mabn = "BN-GB", hoten = "Lê C", stt = 7 };
            // The transaction is disposed without Commit, so Npgsql rolls it back and the row
            // added on conn2 is gone afterwards, as the later count of 0 shows.
            using (NpgsqlConnection conn2 = DataProvider.OpenConnection())
            using (NpgsqlTransaction tran = conn2.BeginTransaction())
            {
                objGoiBenh.Add(conn2);
                Assert.Equal(12m, objGoiBenh.GetSoPhong("P-GB", conn2));
                Assert.Equal(3m, objGoiBenh.GetLoaPhat("P-GB", conn2));
                Assert.Equal(1L, DataProvider.GetScalar(tran, "SELECT COUNT(*) FROM goibenh WHERE mabn = 'BN-GB'"));
            }
            Assert.Equal(0L, DataProvider.GetScalar("SELECT COUNT(*) FROM goibenh WHERE mabn = 'BN-GB'"));
            // Without a connection, Add commits by itself, and stt 7 is read back as an int.
            objGoiBenh.Add();
            Assert.Equal(7, DataProvider.GetScalar("SELECT stt FROM goibenh WHERE mabn = 'BN-GB'"));
        }
    }
}
