/*
 * Counts examinations per doctor over a date range, either over the whole day or by the shift code
 * passed.
 */
using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Examinations have no writer in the BLL: the test puts them in with SQL.
    [Collection("Database")]
    public class KhamBenhTests
    {
        [Fact]
        public void CountsEachDoctorsExaminationsInTheMorningOrAfternoon()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO khambenh VALUES ('BN1', 'KB-K1', '2022-03-01 08:00', 'BS1'), ('BN2', 'KB-K2', '2022-03-01 14:00', 'BS1'),"
                + " ('BN3', 'KB-K3', '2022-03-02 09:00', 'BS2'), ('BN4', 'KB-K4', '2022-03-05 09:00', 'BS2')");
            KhamBenh objKhamBenh = new KhamBenh();
            // denngay is midnight of 2 March, yet the 09:00 visit that day counts, so the whole
            // end day is covered; the 5 March visit is outside the range.
            DateTime tungay = new DateTime(2022, 3, 1), denngay = new DateTime(2022, 3, 2);

            DataTable ca = objKhamBenh.GetDanhSachBacSi(tungay, denngay);
            Assert.Equal(2L, ca.Select("manv = 'BS1'")[0]["soluot"]);
            Assert.Equal(1L, ca.Select("manv = 'BS2'")[0]["soluot"]);
            // C keeps only the 14:00 visit, while S keeps the 08:00 and 09:00 visits, one per
            // doctor.
            Assert.Equal(1L, objKhamBenh.GetDanhSachBacSiKham(tungay, denngay, "C").Select("manv = 'BS1'")[0]["soluot"]);
            Assert.Empty(objKhamBenh.GetDanhSachBacSiKham(tungay, denngay, "C").Select("manv = 'BS2'"));
            Assert.Equal(2, objKhamBenh.GetDanhSachBacSiKham(tungay, denngay, "S").Rows.Count);
        }
    }
}
