/*
 * Checks the drug reader Thuoc on film stock. Drug and stock rows go in with SQL, one film gets a
 * size written through UpdateCoPhim, and then the film list, the size and two searches are read
 * back.
 */
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Drugs and stock have no writer in these BLL classes: the tests put them in with SQL.
    [Collection("Database")]
    public class ThuocTests
    {
        private readonly Thuoc objThuoc = new Thuoc();

        [Fact]
        public void ReadsFilmsWithTheirStockAndSetsTheirSizes()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmthuoc (mahh, tenhh, khochan, loaiphim) VALUES ('PH1', 'Phim 35x43', 'KX', 'XQ'), ('PH2', 'Phim 24x30', 'KX', 'XQ'), ('TH1', 'Thuốc cản quang', 'KX', NULL);"
                + " INSERT INTO pstonkhoxn (thangkt, namkt, makho, mahh, tondau, toncuoi) VALUES ('11', '2026', 'KX', 'PH1', 40, 40), ('11', '2026', 'KX2', 'PH1', 10, 10), ('10', '2026', 'KX', 'PH2', 5, 5)");
            objThuoc.UpdateCoPhim(Tables.Of("mahh,cophim", "PH1", "35x43"));

            DataTable phim = objThuoc.GetPhim("11", "2026", "XQ");
            // PH1 holds 40 in KX and 10 in KX2 for 11/2026, so the film list sums them across
            // stores to 50.
            Assert.Equal(50m, phim.Select("mahh = 'PH1'")[0]["toncuoi"]);
            // PH2 still appears, with 0, although its only stock row is for month 10.
            Assert.Equal(0m, phim.Select("mahh = 'PH2'")[0]["toncuoi"]);
            Assert.Equal("35x43", objThuoc.GetCoPhim("PH1"));
            // Both film names contain "phim", yet only PH1 is expected, and PH2 has no 11/2026
            // stock row.
            Assert.Equal("PH1", Assert.Single(objThuoc.GetData("11", "2026", "KX", "phim").Select())["mahh"]);
            Assert.Equal("TH1", Assert.Single(objThuoc.GetData("KX", "cản").Select())["mahh"]);
        }
    }
}
