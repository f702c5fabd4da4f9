using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Staff have no writer in the BLL but their password: the tests put them in with SQL.
    [Collection("Database")]
    public class NhanVienTests
    {
        private readonly NhanVien objNhanVien = new NhanVien();

        private static void AddStaff(string manv, string taikhoan, string matkhau, bool khoa, string lydokhoa)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmnhanvien (manv, holot, ten, taikhoan, matkhau, madv, duockham, khoa, lydokhoa)"
                + " VALUES ($1, 'Nguyễn Văn', 'An', $2, $3, 'DV1', '1', $4, $5)", manv, taikhoan, matkhau, khoa, lydokhoa);
        }

        [Fact]
        public void ReadsAStaffMemberAndChangesThePassword()
        {
            AddStaff("NV-A", "tk-a", "cu", false, null);
            // Update sets a new password for the staff member.
            objNhanVien.Update("NV-A", "moi");

            Assert.Equal("Nguyễn Văn An", objNhanVien.GetHoTen("NV-A"));
            Assert.Equal("NV-A", objNhanVien.GetMaNV("tk-a"));
            Assert.Equal("tk-a", objNhanVien.GetNhanVien("NV-A")["taikhoan"]);
            Assert.Single(objNhanVien.GetNhanVien("1", "DV1").Select("manv = 'NV-A'"));
            Assert.Equal("NV-A", objNhanVien.GetDataBy("taikhoan", "tk-a")["manv"]);
            // The old password no longer opens the account.
            Assert.True(objNhanVien.CheckPassWord("NV-A", "moi"));
            Assert.False(objNhanVien.CheckPassWord("NV-A", "cu"));
        }

        [Fact]
        public void APasswordOpensOnlyItsOwnAccount()
        {
            AddStaff("NV-P1", "tk-p1", "mk1", false, null);
            AddStaff("NV-P2", "tk-p2", "mk2", false, null);

            // Another account's password, an unknown staff member or a null password all fail.
            Assert.False(objNhanVien.CheckPassWord("NV-P1", "mk2"));
            Assert.False(objNhanVien.CheckPassWord("NV-VANG", "mk1"));
            Assert.False(objNhanVien.CheckPassWord("NV-P1", null));
            // An unknown staff member gives a null row and "" for the name.
            Assert.Null(objNhanVien.GetNhanVien("NV-VANG"));
            Assert.Equal("", objNhanVien.GetHoTen("NV-VANG"));
        }

        [Fact]
        public void ALockedAccountSaysWhy()
        {
            AddStaff("NV-K", "tk-k", "mk", true, "Nghỉ phép");
            AddStaff("NV-M", "tk-m", "mk", false, "cũ");
            string message = null;

            // A locked account returns true and puts the reason into message.
            Assert.True(objNhanVien.CheckLock("NV-K", ref message));
            Assert.Equal("Nghỉ phép", message);
            // An unlocked account returns false and sets message to "", even when a reason is
            // stored.
            Assert.False(objNhanVien.CheckLock("NV-M", ref message));
            Assert.Equal("", message);
            Assert.False(objNhanVien.CheckLock("NV-VANG", ref message));
            // Locked staff are left out of the working list.
            Assert.Empty(objNhanVien.GetNhanVienDangLamViec().Select("manv = 'NV-K'"));
        }

        [Fact]
        public void AColumnNameIsQuotedNotPasted()
        {
            AddStaff("NV-Q", "tk-q", "mk", false, null);

            // The column name goes in as a quoted identifier, so this text names a column that
            // does not exist and PostgreSQL throws.
            Assert.Throws<Npgsql.PostgresException>(() => objNhanVien.GetData("manv = manv OR true --", "x"));
            Assert.Single(objNhanVien.GetData("taikhoan", "tk-q").Rows);
        }

        [Fact]
        public void AddsAndRemovesHoursWithoutExamination()
        {
            AddStaff("NV-H", "tk-h", "mk", false, null);
            objNhanVien.AddCauHinhKhoaKham("NV-H", 11, 30, 13, 0);
            objNhanVien.AddCauHinhKhoaKham("NV-H", 17, 0, 18, 0);
            // Removal matches all four hour and minute values, so 11:30 to 13:00 stays.
            objNhanVien.RemoveCauHinhKhoaKham("NV-H", 17, 0, 18, 0);

            DataRow row = Assert.Single(objNhanVien.GetNhanVienCauHinhKhoa().Select("manv = 'NV-H'"));
            Assert.Equal(11, row["tugio"]);
            Assert.Equal("Nguyễn Văn An", row["hoten"]);
        }
    }
}
