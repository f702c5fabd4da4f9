/*
 * Checks BatThuong on dmbatthuong: the codes GetMaxBy hands out, the rows kept per service, room
 * and machine, and the nhatky rows from Update and Remove, both of which act on the entry added
 * last.
 */
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class BatThuongTests
    {
        private readonly BatThuong objBatThuong = new BatThuong();

        private void Add(string mabt, string tenmay)
        {
            objBatThuong.Batthuong = new DALCLS.Entity.DmBatThuong { mabt = mabt, tenbt = "Nốt mờ", madv = "DV1", maphong = "P1", tenmay = tenmay };
            objBatThuong.Add();
        }

        [Fact]
        public void KeepsAMachinesFindingsUnderNewCodes()
        {
            Add("BT-X", "MAY-KHAC");
            // BT-X is not BT plus digits, so it is not counted and the first code is BT001.
            Assert.Equal("BT001", objBatThuong.GetMaxBy("BT"));
            Add(objBatThuong.GetMaxBy("BT"), "MAY-BT");
            Add(objBatThuong.GetMaxBy("BT"), "MAY-BT");
            objBatThuong.Batthuong.tenbt = "Đám mờ";
            objBatThuong.Update("tk-bt", "MAY-BT");

            Assert.Equal("BT003", objBatThuong.GetMaxBy("BT"));
            global::System.Data.DataTable dt = objBatThuong.GetData("DV1", "P1", "MAY-BT");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Đám mờ", dt.Rows[1]["tenbt"]);
            Assert.Equal("BT002 Đám mờ", DataProvider.GetScalar("SELECT noidung FROM nhatky WHERE taikhoan = 'tk-bt' AND tacvu = 'Update'"));

            objBatThuong.Remove("tk-bt", "MAY-BT");
            Assert.Single(objBatThuong.GetData("DV1", "P1", "MAY-BT").Rows);
            Assert.Equal("Delete", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-bt' AND tenbang = 'dmbatthuong' ORDER BY id DESC LIMIT 1"));
            // After BT999 comes BT1000; under prefix BT9, BT999 leaves only two digits, so no code
            // counts and BT9001 follows.
            Add("BT999", "MAY-KHAC");
            Assert.Equal("BT1000", objBatThuong.GetMaxBy("BT"));
            Assert.Equal("BT9001", objBatThuong.GetMaxBy("BT9"));
        }
    }
}
