using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class DmICDTests
    {
        private readonly DmICD objDmICD = new DmICD();

        [Fact]
        public void KeepsAStaffMembersCodesAtHand()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmchuongicd VALUES ('C10', 'Bệnh hô hấp'); INSERT INTO dmnhomicd VALUES ('J10-J18', 'Viêm phổi', 'C10');"
                + " INSERT INTO dmicd VALUES ('J18', 'Viêm phổi', 'J10-J18'), ('J20', 'Viêm phế quản', 'J10-J18')");
            objDmICD.InsertICDChon(Tables.Of("maicd", "J20"), "NV-ICD");
            DataTable grid = objDmICD.GetICDChon2("NV-ICD");
            grid.Rows[0]["chon"] = true;
            grid.Rows[1]["chon"] = false;
            objDmICD.InsertICDChon(grid, "NV-ICD");

            Assert.Equal("J18", Assert.Single(objDmICD.GetICDChon("NV-ICD").Select())["maicd"]);
            Assert.Equal(true, Assert.Single(objDmICD.GetICDChon2("NV-ICD").Select("maicd = 'J18'"))["chon"]);
            Assert.Equal(false, Assert.Single(objDmICD.GetICDChon2("NV-ICD").Select("maicd = 'J20'"))["chon"]);
            Assert.Equal("Bệnh hô hấp", Assert.Single(objDmICD.GetICD().Select("maicd = 'J18'"))["tenchuong"]);
        }

        [Fact]
        public void AFailingCodeKeepsTheCodesThatWereThere()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmicd VALUES ('K35', 'Viêm ruột thừa', NULL)");
            objDmICD.InsertICDChon(Tables.Of("maicd", "K35"), "NV-ICD2");

            Assert.ThrowsAny<Exception>(() => objDmICD.InsertICDChon(Tables.Of("maicd", "A00", "A00"), "NV-ICD2"));
            Assert.Equal("K35", Assert.Single(objDmICD.GetICDChon("NV-ICD2").Select())["maicd"]);
        }
    }
}
