/*
 * Checks NgayLV over thangkt periods, whose 06/2023 and 07/2023 rows both contain 25 June.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class NgayLVTests
    {
        [Fact]
        public void FindsTheWorkingDaysPeriod()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO thangkt (thangkt, namkt, tungay, denngay) VALUES ('06', '2023', '2023-05-26', '2023-06-25'), ('07', '2023', '2023-06-25', '2023-07-25')");
            NgayLV objNgayLV = new NgayLV();

            // 10 June falls in 26 May to 25 June, so the month and year come back as 062023.
            Assert.Equal("062023", objNgayLV.GetThangNam(new DateTime(2023, 6, 10, 15, 0, 0)));
            Assert.True(objNgayLV.GetData(new DateTime(2023, 6, 10), "062023"));
            Assert.False(objNgayLV.GetData(new DateTime(2023, 6, 10), "072023"));
            // 25 June lies in both periods, but 24 June lies in only one.
            Assert.True(objNgayLV.CheckNgay2Thang(new DateTime(2023, 6, 25, 9, 0, 0)));
            Assert.False(objNgayLV.CheckNgay2Thang(new DateTime(2023, 6, 24)));
            // No period covers the date, so the result is empty.
            Assert.Equal("", objNgayLV.GetThangNam(new DateTime(1999, 1, 1)));
        }
    }
}
