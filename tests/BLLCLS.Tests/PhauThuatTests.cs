using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class PhauThuatTests
    {
        private readonly PhauThuat objPhauThuat = new PhauThuat();

        /// <summary>
        /// Each team member is added with loai "Phụ mổ".
        /// </summary>
        private static DataTable Team(params string[] manv)
        {
            DataTable dt = Tables.Of("manv,loai");
            foreach (string nv in manv)
            {
                dt.Rows.Add(nv, "Phụ mổ");
            }
            return dt;
        }

        private void Add(string id, DateTime ngay, DataTable dtEkip)
        {
            // The image path is "/anh/" followed by the id.
            objPhauThuat.Add("BN-PT", "KB1", "BA1", "PT01", ngay, "", ngay, ngay.AddHours(1), "Ổn định", "K35", "Viêm ruột thừa", "K35", "Viêm ruột thừa", "",
                "PT-I", "", "", "", ngay, ngay, "", "", "NV-P1", "NV-P2", "tk-pt", "MAY01", "", id, "", "", "", "K35", "", "", "DV1", "12", "2026", "/anh/" + id, dtEkip);
        }

        private void Update(string id, DataTable dtEkip)
        {
            DateTime ngay = new DateTime(2026, 12, 11, 8, 0, 0);
            objPhauThuat.Update("BN-PT", "KB1", "BA1", "", ngay, ngay.AddHours(2), "K35", "", "K35", "", "PT-I", "", "", "", ngay, ngay, "", "", "MAY02", id,
                "", "", "", "", "DV1", "12", "2026", "/anh/moi", dtEkip);
        }

        [Fact]
        public void WritesASurgeryWithItsTeam()
        {
            DateTime ngay = new DateTime(2026, 12, 11, 8, 0, 0);
            Add("PT-A", ngay, Team("NV-P1", "NV-P2"));
            Update("PT-A", Team("NV-P3"));
            // Updating an unknown id writes no team rows.
            Update("PT-Z", Team("NV-P3"));

            Assert.Equal("/anh/moi", objPhauThuat.GetPath("PT-A"));
            // PT-A's team is replaced, not added to: only NV-P3 is left.
            Assert.Equal("NV-P3", DataProvider.GetScalar("SELECT string_agg(manv, ',') FROM ekip WHERE id LIKE 'PT-_'"));

            objPhauThuat.Remove("PT-A", "MAY02");
            Assert.Equal(0L, DataProvider.GetScalar("SELECT COUNT(*) FROM ekip WHERE id = 'PT-A'"));
            // PT-A's log row is expected under tk-pt, the account given to Add.
            Assert.Equal("tk-pt", DataProvider.GetScalar("SELECT taikhoan FROM nhatky WHERE tenbang = 'phauthuat' AND noidung = 'PT-A'"));
        }

        [Fact]
        public void AFailingTeamLeavesNoSurgery()
        {
            // A member listed twice makes the team write fail, and the surgery row is not kept
            // either.
            Assert.ThrowsAny<Exception>(() => Add("PT-B", new DateTime(2026, 12, 11), Team("NV-P1", "NV-P1")));

            Assert.Empty(objPhauThuat.GetData("PT-B").Rows);
        }

        [Fact]
        public void TheBookTakesThePeriodOrTheDays()
        {
            objPhauThuat.Add("BN-S1", "KB1", "", "TT01", new DateTime(2026, 11, 20), "TT-II", "tk", "MAY01", "PT-S1", "DV1", "11", "2026");
            objPhauThuat.Add("BN-S2", "KB1", "", "TT01", new DateTime(2026, 11, 28), "TT-II", "tk", "MAY01", "PT-S2", "DV1", "12", "2026");
            DateTime tu = new DateTime(2026, 11, 25), den = new DateTime(2026, 11, 30);

            // Passing 1 selects by period 11/2026 (PT-S1 only). Passing 0 selects by the days 25
            // to 30 November (PT-S2 only, even though its period is 12).
            Assert.Equal("PT-S1", Assert.Single(objPhauThuat.GetSoPhauThuat_ThuThuat("11", "2026", tu, den, "TT-II", 1).Select())["id"]);
            Assert.Equal("PT-S2", Assert.Single(objPhauThuat.GetSoPhauThuat_ThuThuat("11", "2026", tu, den, "TT-II", 0).Select())["id"]);
        }
    }
}
