using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class NhatKyTests
    {
        [Fact]
        public void AddWritesOneAuditRow()
        {
            NhatKy objNhatKy = new NhatKy();
            // The arguments are account, machine, table, action and content, in the order the test
            // reads them back.
            objNhatKy.nhatky = new DALCLS.Entity.NhatKy("tk-nhatky", "MAY01", "viettat", "Delete", "bt NV01");
            objNhatKy.Add();

            DataTable dt = DataProvider.GetTable("SELECT tenmay, tenbang, tacvu, noidung FROM nhatky WHERE taikhoan = $1", "tk-nhatky");
            Assert.Single(dt.Rows);
            Assert.Equal("MAY01", dt.Rows[0]["tenmay"]);
            Assert.Equal("viettat", dt.Rows[0]["tenbang"]);
            Assert.Equal("Delete", dt.Rows[0]["tacvu"]);
            Assert.Equal("bt NV01", dt.Rows[0]["noidung"]);
        }
    }
}
