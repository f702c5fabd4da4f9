/*
 * Tests ViSinh, which stores one visit's results per macls. A helper builds a results table for a
 * visit, and the first test adds it, rewrites part of it and reads it back. The second test shows
 * that a row failing during Add leaves nothing of its table stored.
 */
using System;
using System.Data;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class ViSinhTests
    {
        private readonly ViSinh objViSinh = new ViSinh();

        /// <summary>
        /// Takes macls and ketqua as alternating pairs, so VS01, Âm tính, VS02, E. coli gives two
        /// rows; an odd count would index past the end. makb is always KB1.
        /// </summary>
        private static DataTable Results(string mabn, DateTime ngaykcb, params string[] maclsKetqua)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("mabn");
            dt.Columns.Add("makb");
            dt.Columns.Add("macls");
            dt.Columns.Add("ngaykcb", typeof(DateTime));
            dt.Columns.Add("ketqua");
            for (int i = 0; i < maclsKetqua.Length; i += 2)
            {
                dt.Rows.Add(mabn, "KB1", maclsKetqua[i], ngaykcb, maclsKetqua[i + 1]);
            }
            return dt;
        }

        [Fact]
        public void WritesAndRewritesAVisitsResults()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 1, 9, 15, 0);
            objViSinh.Add(Results("BN-VS", ngaykcb, "VS01", "Âm tính", "VS02", "E. coli"));
            // The update carries only VS02, yet both rows remain afterwards, and VS01 keeps its
            // first value.
            objViSinh.Update(Results("BN-VS", ngaykcb, "VS02", "Klebsiella"));

            Assert.True(objViSinh.Exists("BN-VS", "KB1", ngaykcb));
            DataTable dt = objViSinh.GetData("BN-VS", "KB1", ngaykcb);
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("Âm tính", dt.Rows[0]["ketqua"]);
            Assert.Equal("Klebsiella", dt.Rows[1]["ketqua"]);
            // Existence is keyed on the visit timestamp, so the next day finds nothing.
            Assert.False(objViSinh.Exists("BN-VS", "KB1", ngaykcb.AddDays(1)));
        }

        [Fact]
        public void AFailingRowLeavesNoneOfTheTableWritten()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 2, 10, 0, 0);
            // The repeated VS01 makes the second row fail, and the first row must not survive
            // either.
            Assert.ThrowsAny<Exception>(() => objViSinh.Add(Results("BN-VS2", ngaykcb, "VS01", "Âm tính", "VS01", "lần hai")));

            Assert.False(objViSinh.Exists("BN-VS2", "KB1", ngaykcb));
        }
    }
}
