/*
 * Checks that KetLuan numbers a staff member's templates for a service with Add2, edits and
 * removes the current template, and lists templates by manv and macls.
 */
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class KetLuanTests
    {
        [Fact]
        public void KeepsAStaffMembersConclusionTemplates()
        {
            KetLuan objKetLuan = new KetLuan();
            objKetLuan.Ketluan = new DALCLS.Entity.KetLuan { manv = "NV-KL", macls = "SA01", noidung = "Gan nhiễm mỡ" };
            // The first template gets KL001 and the next gets KL002.
            Assert.Equal("KL001", objKetLuan.Add2());
            objKetLuan.Ketluan = new DALCLS.Entity.KetLuan { manv = "NV-KL", macls = "SA01", noidung = "Sỏi túi mật" };
            Assert.Equal("KL002", objKetLuan.Add2());
            objKetLuan.Ketluan.noidung = "Sỏi túi mật nhỏ";
            objKetLuan.Update();

            Assert.Equal("Sỏi túi mật nhỏ", objKetLuan.GetDataBy("NV-KL", "SA01").Rows[1]["noidung"]);
            // Remove acts on the current Ketluan, which is the KL002 template just updated.
            objKetLuan.Remove();
            Assert.Single(objKetLuan.GetDataBy("NV-KL", "SA01").Rows);
            Assert.Empty(objKetLuan.GetDataBy("NV-KHAC", "SA01").Rows);
        }
    }
}
