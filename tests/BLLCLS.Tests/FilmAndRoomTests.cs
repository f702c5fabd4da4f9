/*
 * Checks PhimMacDinh, which links a dmcls service to dmphim films with a count and lanchup. Also
 * checks PhongCLS, which finds rooms for listed services and numbers each room's queue for today.
 */
using System;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class FilmAndRoomTests
    {
        [Fact]
        public void KeepsAServicesDefaultFilms()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls) VALUES ('XQ-NGUC', 'X quang ngực'); INSERT INTO dmphim (maphim, tenphim) VALUES ('F35', '35x43')");
            PhimMacDinh objPhimMacDinh = new PhimMacDinh();
            objPhimMacDinh.phimmacdinh = new DALCLS.Entity.PhimMacDinh { macls = "XQ-NGUC", maphim = "F35", soluong = 1, lanchup = 1 };
            objPhimMacDinh.Add();
            objPhimMacDinh.phimmacdinh.lanchup = 2;
            objPhimMacDinh.Update("tk-pmd", "MAY01");
            objPhimMacDinh.UpdateDefaultLoai();
            // This row's macls has no dmcls entry. DeleteNotExist runs after it, and the XQ-NGUC
            // row must still be there.
            DataProvider.ExecuteNonQuery("INSERT INTO phimmacdinh (macls, maphim) VALUES ('XQ-CU', 'F35')");
            objPhimMacDinh.DeleteNotExist();

            // Update wrote the lanchup of 2 set in memory and logged tacvu Update under tk-pmd.
            Assert.Equal(2m, objPhimMacDinh.GetLanChup("XQ-NGUC", "F35"));
            Assert.Equal("35x43", Assert.Single(objPhimMacDinh.GetDataBy("XQ-NGUC", "XQ").Select())["tenphim"]);
            Assert.Equal("Update", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-pmd'"));
        }

        [Fact]
        public void KeepsRoomsAndTheirQueue()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmphong (maphong, tenphong) VALUES ('P-XN', 'Phòng lấy mẫu'); INSERT INTO cauhinhcls VALUES ('DV1', 'P-XN', 'MAY-X', 'GLU')");
            // Queue rows for the same room: stt 4 dated today and stt 9 dated yesterday.
            DataProvider.ExecuteNonQuery("INSERT INTO pssttcls (mabn, makb, maphong, stt, ngaydk) VALUES ('BN-Q1', 'KB1', 'P-XN', 4, CURRENT_DATE), ('BN-Q0', 'KB1', 'P-XN', 9, CURRENT_DATE - 1)");
            PhongCLS objPhongCLS = new PhongCLS();
            objPhongCLS.Add("P-XN", false, false);
            objPhongCLS.Update("P-XN", true, false);

            // GLU is in the list and is configured on P-XN, so that room comes back.
            Assert.Equal("Phòng lấy mẫu", Assert.Single(objPhongCLS.GetPhongXN("URE,GLU").Select())["tenphong"]);
            // Only today's rows count: the highest, 4, plus one gives 5, and yesterday's 9 is
            // ignored.
            Assert.Equal(5, objPhongCLS.GetSttXetNghiem("P-XN"));
            objPhongCLS.ClearDanhSach("BN-Q1", "KB1", "P-XN");
            // Once today's only row is cleared, numbering starts again at 1.
            Assert.Equal(1, objPhongCLS.GetSttXetNghiem("P-XN"));
        }
    }
}
