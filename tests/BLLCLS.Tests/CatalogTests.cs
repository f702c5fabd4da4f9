/*
 * Checks catalogs through the BLL: code-and-name lists, a category's insurance share, a contract
 * unit's password, a store it adds and a film size it adds, updates and removes.
 */
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // The catalogs that the BLL only reads: the tests put their rows in with SQL.
    [Collection("Database")]
    public class CatalogTests
    {
        /// <summary>
        /// Assert.Single fails on zero rows as on several, so each filter must match exactly one
        /// row, which is returned.
        /// </summary>
        private static DataRow Only(DataTable dt, string filter)
        {
            return Assert.Single(dt.Select(filter));
        }

        [Fact]
        public void ReadsTheSmallCatalogs()
        {
            // One command carries five INSERTs; their VALUES follow each table's column order,
            // code first, then name.
            DataProvider.ExecuteNonQuery("INSERT INTO dmdvt VALUES ('V1', 'Hộp'); INSERT INTO dmppvc VALUES ('P1', 'Tê tại chỗ');"
                + " INSERT INTO dmtgtv VALUES ('T1', 'Trước mổ'); INSERT INTO dmtaibien VALUES ('B1', 'Chảy máu'); INSERT INTO dmloaipt VALUES ('L1', 'Loại I')");

            Assert.Equal("Hộp", Only(new DVT().GetData(), "madvt = 'V1'")["tendvt"]);
            Assert.Equal("Tê tại chỗ", Only(new PPVC().GetData(), "mappvc = 'P1'")["tenppvc"]);
            Assert.Equal("Trước mổ", Only(new TGTV().GetData(), "matgtv = 'T1'")["tentgtv"]);
            Assert.Equal("Chảy máu", Only(new TaiBien().GetData(), "matb = 'B1'")["tentb"]);
            Assert.Equal("Loại I", Assert.Single(new LoaiPT().GetDataBy("L1").Select())["tenloai"]);
        }

        [Fact]
        public void ReadsACategorysInsuranceShare()
        {
            // The third value, 80, is the share GetBHYT returns for BH; a code with no row, such
            // as VANG, gives 0.
            DataProvider.ExecuteNonQuery("INSERT INTO dmdoituong VALUES ('BH', 'Bảo hiểm', 80)");
            DoiTuong objDoiTuong = new DoiTuong();

            Assert.Equal(80m, objDoiTuong.GetBHYT("BH"));
            Assert.Equal(0m, objDoiTuong.GetBHYT("VANG"));
            Assert.Equal("Bảo hiểm", Only(objDoiTuong.GetData(), "madt = 'BH'")["tendt"]);
        }

        [Fact]
        public void SetsAContractUnitsPasswordWithoutShowingIt()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmdonvihd (madvhd, tendvhd) VALUES ('HD1', 'Công ty A')");
            DmDonViHD objDmDonViHD = new DmDonViHD();
            objDmDonViHD.UpdatePassword("HD1", "mk");

            // The password is read back as given, while GetData leaves the column out of the rows
            // it returns.
            Assert.Equal("mk", DataProvider.GetScalar("SELECT password FROM dmdonvihd WHERE madvhd = 'HD1'"));
            Assert.False(objDmDonViHD.GetData().Columns.Contains("password"));
        }

        [Fact]
        public void AddsAStore()
        {
            DmKhoQL objDmKhoQL = new DmKhoQL();
            objDmKhoQL.Khoql = new DALCLS.Entity.DmKhoQL { makho = "K1", tenkho = "Kho X quang", maloai = "HA" };
            objDmKhoQL.Add();

            Assert.Equal("Kho X quang", DataProvider.GetScalar("SELECT tenkho FROM dmkhoql WHERE makho = 'K1'"));
        }

        [Fact]
        public void AddsUpdatesAndRemovesAFilmSize()
        {
            DmPhim objDmPhim = new DmPhim();
            objDmPhim.phim = new DALCLS.Entity.DmPhim { maphim = "F1", tenphim = "Phim 24x30", kichthuoc = "24x30" };
            objDmPhim.Add();
            // Update and Remove use the entry held in phim, so changing tenphim on it is enough
            // for Update.
            objDmPhim.phim.tenphim = "Phim 24 x 30";
            objDmPhim.Update();

            Assert.Equal("Phim 24 x 30", Assert.Single(objDmPhim.GetDataBy("F1").Select())["tenphim"]);
            objDmPhim.Remove();
            // After Remove, F1 is gone from the whole catalog, not only from GetDataBy.
            Assert.Empty(objDmPhim.GetData().Select("maphim = 'F1'"));
        }
    }
}
