/*
 * Checks LichTruc, which is built with a kind number and the connection it works on. Roster rows
 * are kept apart per kind and listed by thutu. Update with a second connection copies one roster
 * onto another database.
 */
using System;
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class LichTrucTests
    {
        private static void Add(LichTruc objLichTruc, string manv, int thutu)
        {
            objLichTruc.lichtruc = new DALCLS.Entity.LichTruc { madv = "DV1", maphong = "P1", tenmay = "MAY-LT", module = "XQ", manv = manv, thutu = thutu };
            objLichTruc.Add();
        }

        [Fact]
        public void KeepsARosterOfOneKindOnItsConnection()
        {
            using (NpgsqlConnection conn = DataProvider.OpenConnection())
            {
                LichTruc objLichTruc = new LichTruc(1, conn);
                Add(objLichTruc, "NV-L1", 2);
                Add(objLichTruc, "NV-L2", 1);
                // lichtruc now holds NV-L2, so Update moves it to thutu 3, after NV-L1's 2.
                objLichTruc.lichtruc.thutu = 3;
                objLichTruc.Update();
                // A row of kind 2 that kind 1 must not see.
                Add(new LichTruc(2, conn), "NV-L3", 1);

                Assert.Equal("NV-L1", objLichTruc.GetDataBy("DV1", "P1", "MAY-LT", "XQ").Rows[0]["manv"]);
                Assert.True(objLichTruc.CheckExists("DV1", "P1", "MAY-LT", "XQ", "NV-L2"));
                Assert.False(objLichTruc.CheckExists("DV1", "P1", "MAY-LT", "XQ", "NV-L3"));
                // Remove drops the current row, NV-L2.
                objLichTruc.Remove();
                Assert.Single(objLichTruc.GetDataBy("DV1", "P1", "MAY-LT", "XQ").Rows);
            }
        }

        [Fact]
        public void CopiesARosterOntoAnotherDatabase()
        {
            // Putting a GUID in the name gives each run its own database.
            string other = "bllcls_lichtruc_" + Guid.NewGuid().ToString("N");
            DataProvider.ExecuteNonQuery("CREATE DATABASE " + other);
            // Keeps the server and login of CLS_CONNECTION and changes only the database.
            NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("CLS_CONNECTION")) { Database = other };
            try
            {
                using (NpgsqlConnection conn = DataProvider.OpenConnection())
                using (NpgsqlConnection connNew = new NpgsqlConnection(builder.ConnectionString))
                {
                    connNew.Open();
                    LichTruc objLichTrucNew = new LichTruc(3, connNew);
                    objLichTrucNew.CreateTable();
                    Add(objLichTrucNew, "NV-CU", 1);
                    LichTruc objLichTruc = new LichTruc(3, conn);
                    Add(objLichTruc, "NV-MOI", 1);
                    // Copies the roster for this key from conn onto connNew, where NV-CU is
                    // expected to give way to NV-MOI.
                    objLichTruc.Update("DV1", "P1", "MAY-LT", "XQ", connNew);

                    Assert.Equal("NV-MOI", Assert.Single(objLichTrucNew.GetDataBy("DV1", "P1", "MAY-LT", "XQ").Select())["manv"]);
                }
            }
            finally
            {
                // WITH (FORCE) ends other sessions first. Pooled Npgsql connections can stay open
                // after Dispose and would otherwise block the drop.
                DataProvider.ExecuteNonQuery("DROP DATABASE " + other + " WITH (FORCE)");
            }
        }
    }
}
