/*
 * Tests the accounting-period reader ThangKT against rows that each test inserts with
 * parameterised SQL. One test reads back a period's dates and rows. One checks which timestamps
 * fall inside a period and reads its lock flag. One checks the answers for a period never
 * inserted.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Periods have no writer in the BLL: the tests put them in with SQL.
    [Collection("Database")]
    public class ThangKTTests
    {
        private readonly ThangKT objThangKT = new ThangKT();

        /// <summary>
        /// Values bind in order to $1 to $5, so the argument order must match the column list.
        /// </summary>
        private static void AddPeriod(string thangkt, string namkt, DateTime tungay, DateTime denngay, bool khoa)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO thangkt (thangkt, namkt, tungay, denngay, khoa) VALUES ($1, $2, $3, $4, $5)",
                thangkt, namkt, tungay, denngay, khoa);
        }

        [Fact]
        public void ReadsAPeriodsDates()
        {
            AddPeriod("11", "2025", new DateTime(2025, 10, 26), new DateTime(2025, 11, 25), false);

            Assert.True(objThangKT.Exists("11", "2025"));
            Assert.Equal(new DateTime(2025, 10, 26), objThangKT.GetTuNgay("11", "2025"));
            Assert.Equal(new DateTime(2025, 11, 25), objThangKT.GetDenNgay("11", "2025"));
            Assert.Single(objThangKT.GetThangKT("11", "2025").Rows);
            Assert.Single(objThangKT.GetThangKT().Select("thangkt = '11' AND namkt = '2025'"));
        }

        [Fact]
        public void ADateIsInAPeriodFromItsFirstToItsLastDay()
        {
            AddPeriod("03", "2024", new DateTime(2024, 2, 26), new DateTime(2024, 3, 25), true);

            // The last day counts in full: 23:59 on 25 March is inside the period, while 00:01 on
            // 26 March is outside it.
            Assert.True(objThangKT.Exists(new DateTime(2024, 2, 26, 0, 0, 0), "03", "2024"));
            Assert.True(objThangKT.Exists(new DateTime(2024, 3, 25, 23, 59, 0), "03", "2024"));
            Assert.False(objThangKT.Exists(new DateTime(2024, 3, 26, 0, 1, 0), "03", "2024"));
            // Only 03/2024 was added in this test, so a date inside that period still fails when
            // asked against period 04.
            Assert.False(objThangKT.Exists(new DateTime(2024, 3, 1), "04", "2024"));
            Assert.True(objThangKT.DaKhoa("03", "2024"));
        }

        [Fact]
        public void AnAbsentPeriodIsNeitherThereNorLocked()
        {
            Assert.False(objThangKT.Exists("01", "1990"));
            Assert.False(objThangKT.DaKhoa("01", "1990"));
            // A missing period yields DateTime.MinValue rather than throwing.
            Assert.Equal(DateTime.MinValue, objThangKT.GetTuNgay("01", "1990"));
            Assert.Empty(objThangKT.GetData("01", "1990").Rows);
        }
    }
}
