/*
 * Walks a staff member's abbreviations through add, update, read and remove in VietTat. Each call
 * acts on the entity currently held in the Viettat property, so the order of assignments decides
 * which row is touched.
 */
using System.Data;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class VietTatTests
    {
        [Fact]
        public void AddsUpdatesAndRemovesAStaffMembersAbbreviations()
        {
            VietTat objVietTat = new VietTat();
            objVietTat.Viettat = new DALCLS.Entity.VietTat { matat = "bt", manv = "NV-VT", noidung = "bình thường" };
            objVietTat.Add();
            objVietTat.Viettat = new DALCLS.Entity.VietTat { matat = "ktt", manv = "NV-VT", noidung = "không tổn thương" };
            objVietTat.Add();
            // Viettat still holds ktt here, so Update rewrites that row's text.
            objVietTat.Viettat.noidung = "không thấy tổn thương";
            objVietTat.Update();

            DataTable dt = objVietTat.GetDataBy("NV-VT");
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("bình thường", dt.Rows[0]["noidung"]);
            Assert.Equal("không thấy tổn thương", dt.Rows[1]["noidung"]);
            Assert.True(objVietTat.CheckExist("ktt", "NV-VT"));
            Assert.False(objVietTat.CheckExist("ktt", "NV-KHAC"));

            // Remove also acts on ktt, leaving only bt for NV-VT.
            objVietTat.Remove();
            Assert.False(objVietTat.CheckExist("ktt", "NV-VT"));
            Assert.Single(objVietTat.GetData().Select("manv = 'NV-VT'"));
        }
    }
}
