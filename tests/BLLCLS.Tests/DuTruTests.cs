/*
 * Drives the DuTru object against the database. The Add helper takes the next sohd from GetMaxSoHD
 * and then writes the header with its lines, so dutru always holds the record added last. Later
 * Update calls act on that record. The second test expects a failing line write to undo the whole
 * write, header included.
 */
using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one at a time, so these tests never use the
    /// database at the same time.
    /// </summary>
    [Collection("Database")]
    public class DuTruTests
    {
        /// <summary>
        /// xUnit builds a new class object for each Fact, so each test gets its own DuTru.
        /// </summary>
        private readonly DuTru objDuTru = new DuTru();

        /// <summary>
        /// Numbers follow loaidt, thangkt and tenmay: for MAY-DV-DT in month 12 of type X, the
        /// first call gives X12MAY-DV-DT001.
        /// </summary>
        private void Add(string madv, DateTime ngaylap, DataTable lines)
        {
            objDuTru.dutru = new DALCLS.Entity.DuTru { sohd = objDuTru.GetMaxSoHD("MAY-" + madv, "12", "X"), ngaylap = ngaylap, madv = madv, makho = "K-DT",
                loaidt = "X", tenmay = "MAY-" + madv, thangkt = "12", namkt = "2026" };
            objDuTru.Add(lines);
        }

        [Fact]
        public void WritesARequisitionWithItsLinesAndSumsThem()
        {
            DateTime ngaylap = new DateTime(2026, 12, 4, 9, 0, 0);
            // Two records share the same unit and moment. Update then rewrites the second record,
            // so H1 totals 5 plus the replacing 3, which is 8, not 10.
            Add("DV-DT", ngaylap, Tables.Of("mahh,soluong", "H1", 5m, "H2", 1m));
            Add("DV-DT", ngaylap, Tables.Of("mahh,soluong", "H1", 2m));
            objDuTru.Update(Tables.Of("mahh,soluong", "H1", 3m));
            objDuTru.UpdateDaIn("X12MAY-DV-DT001");

            Assert.Equal("X12MAY-DV-DT002", objDuTru.dutru.sohd);
            Assert.Equal("X12MAY-DV-DT003", objDuTru.GetMaxSoHD("MAY-DV-DT", "12", "X"));
            // A time five hours later on the same calendar day counts as an existing date for the
            // unit; the next day does not.
            Assert.True(objDuTru.CheckNgayLap("DV-DT", ngaylap.AddHours(5)));
            Assert.False(objDuTru.CheckNgayLap("DV-DT", ngaylap.AddDays(1)));
            Assert.Equal(1m, objDuTru.GetDaIn("X12MAY-DV-DT001"));
            DataTable tong = objDuTru.GetTongHopXuat("K-DT", ngaylap, ngaylap, "12", "2026");
            Assert.Equal(8m, tong.Select("mahh = 'H1'")[0]["soluong"]);
            Assert.Equal(1m, tong.Select("mahh = 'H2'")[0]["soluong"]);
        }

        [Fact]
        public void AFailingLineLeavesTheRequisitionAsItWas()
        {
            Add("DV-RB", new DateTime(2026, 12, 5), Tables.Of("mahh,soluong", "H1", 1m));
            string sohd = objDuTru.dutru.sohd;
            objDuTru.dutru.madv = "DV-DOI";

            // Two lines with the same mahh are expected to throw, and the in-memory change of madv
            // to DV-DOI must not reach the table.
            Assert.ThrowsAny<Exception>(() => objDuTru.Update(Tables.Of("mahh,soluong", "H3", 1m, "H3", 2m)));
            Assert.Equal("DV-RB", DataProvider.GetScalar("SELECT madv FROM dutru WHERE sohd = $1", sohd));
            Assert.Equal("H1", Assert.Single(new DuTruCT().GetDataBy(sohd, "X", "12", "2026").Select())["mahh"]);
            Assert.ThrowsAny<Exception>(() => Add("DV-RB2", new DateTime(2026, 12, 5), Tables.Of("mahh,soluong", "H1", 1m, "H1", 1m)));
            // The helper set dutru before Add threw, so its sohd is the number the failed add
            // would have used, and no header with that number may remain.
            Assert.False(objDuTru.CheckSoHD(objDuTru.dutru.sohd));
        }
    }
}
