using System;
using System.Data;
using DALCLS;
using Npgsql;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class SystemTests
    {
        private readonly BLLCLS.System objSystem = new BLLCLS.System();

        [Fact]
        public void KeepsParametersAndReadsThemByTheirKind()
        {
            objSystem.Add("SO_BAN", "Số bàn", "3", "1", "XN");
            objSystem.Add("DUNG_PACS", "Dùng PACS", "0", "2", "HA");
            objSystem.UpdateGiaTri("DUNG_PACS", "1");

            Assert.Equal(3m, objSystem.GetData("SO_BAN", 1));
            Assert.Equal(true, objSystem.GetData("DUNG_PACS", 2));
            Assert.Null(objSystem.GetData("VANG", 0));
            Assert.False(objSystem.UpdateTenThamSo("SO_BAN", "DUNG_PACS"));
            Assert.True(objSystem.UpdateTenThamSo("SO_BAN", "SO_QUAY"));
            using (NpgsqlConnection conn = DataProvider.OpenConnection())
            {
                Assert.Equal("3", objSystem.GetSystem("SO_QUAY", conn));
            }
        }

        [Fact]
        public void ReportsReadTheLookupViewsAndFunctions()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, maloai) VALUES ('SY-HB', 'HH'); INSERT INTO kqxetnghiem (mabn, makb, macls, ngaykcb) VALUES ('BN-SY', 'KB1', 'SY-HB', '2026-12-05 08:00')");
            objSystem.CreateFuntion_List1();
            objSystem.CreateView_ListCLS();

            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM list1('2026-12-05', '2026-12-05') WHERE mabn = 'BN-SY'"));
            Assert.Equal(0L, DataProvider.GetScalar("SELECT COUNT(*) FROM list1('2026-12-06', '2026-12-07') WHERE mabn = 'BN-SY'"));
            Assert.Equal("HH", DataProvider.GetScalar("SELECT maloai FROM list_cls WHERE macls = 'SY-HB'"));
        }
    }
}
