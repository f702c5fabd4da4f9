/*
 * Covers several lab objects: counter assignment, reagent use per sample, results outside their
 * range and their hand-over, screening codes, and Cobas numbers. Each test seeds its own rows with
 * SQL or Add and reads them back through the same object.
 */
using System;
using System.Collections;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class LabMiscTests
    {
        [Fact]
        public void SendsPatientsToCountersAndTakesThemBack()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmquay VALUES (2, 'Hồ N')");
            QuayDieuPhoi objQuayDieuPhoi = new QuayDieuPhoi();
            // BN-Q is sent to counter 2 in room P-Q, and dmquay names that counter.
            objQuayDieuPhoi.UpdateDieuPhoi("BN-Q", "KB1", "Đinh P", 5, "P-Q", 2);

            Assert.Equal(2m, objQuayDieuPhoi.GetQuay("BN-Q", "KB1", "P-Q"));
            Assert.Equal("Hồ N", objQuayDieuPhoi.GetHoTen(2));
            // A reset that names another counter leaves the assignment as it is. Only the assigned
            // counter, 2, clears it to 0.
            objQuayDieuPhoi.ResetDieuPhoi("BN-Q", "KB1", "P-Q", 3);
            Assert.Equal(2m, objQuayDieuPhoi.GetQuay("BN-Q", "KB1", "P-Q"));
            objQuayDieuPhoi.ResetDieuPhoi("BN-Q", "KB1", "P-Q", 2);
            Assert.Equal(0m, objQuayDieuPhoi.GetQuay("BN-Q", "KB1", "P-Q"));
        }

        [Fact]
        public void KeepsWhatEachSampleUsesOfAReagent()
        {
            QuiDoiMau objQuiDoiMau = new QuiDoiMau();
            objQuiDoiMau.quidoimau = new DALCLS.Entity.QuiDoiMau { mamau = "M-QD", mahh = "HC-QD", soluong = 1, dungluong = 100 };
            objQuiDoiMau.Add();
            objQuiDoiMau.quidoimau.soluong = 2;
            // Update and Remove both pass tk-qd, and they account for the two log rows counted
            // below.
            objQuiDoiMau.Update("tk-qd", "MAY01");

            Assert.Equal(100m, objQuiDoiMau.GetDungLuong("HC-QD"));
            Assert.Equal(2m, objQuiDoiMau.GetDataBy("HC-QD").Rows[0]["soluong"]);
            objQuiDoiMau.Remove("tk-qd", "MAY01");
            Assert.False(objQuiDoiMau.Exists("HC-QD"));
            Assert.Equal(2L, DataProvider.GetScalar("SELECT COUNT(*) FROM nhatky WHERE taikhoan = 'tk-qd'"));
        }

        [Fact]
        public void CountsResultsOutsideTheirNormalRangeAndHandsThemOverOnce()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 19, 8, 0, 0);
            // MX-A's 7.2 is above 3.9-6.4, MX-B's 5 is inside 2.5-7.5, and MX-C's range is text.
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, maloai, trisobt) VALUES ('MX-A', 'SH-M', '3.9-6.4'), ('MX-B', 'SH-M', '2.5-7.5'), ('MX-C', 'SH-M', 'Âm tính')");
            DataProvider.ExecuteNonQuery("INSERT INTO kqxetnghiem (mabn, makb, macls, ngaykcb, ketqua) VALUES ('BN-MX', 'KB1', 'MX-A', $1, '7.2'), ('BN-MX', 'KB1', 'MX-B', $1, '5'),"
                + " ('BN-MX', 'KB1', 'MX-C', $1, 'Dương tính')", ngaykcb);
            DataProvider.ExecuteNonQuery("INSERT INTO psmotaxn (mabn, makb, ngaykcb, maloai) VALUES ('BN-MX', 'KB1', $1, 'SH-M')", ngaykcb);
            PsMotaXN objPsMotaXN = new PsMotaXN();

            // Only MX-A counts; the text pair is not counted, even though its result differs from
            // the range.
            Assert.Equal(1m, objPsMotaXN.XetNghiemKhongChuan("BN-MX", "KB1", "SH-M", ngaykcb));
            DateTime tra = objPsMotaXN.UpdateXacNhanTraKetQua("BN-MX", "KB1", "SH-M", ngaykcb, "tk-tra");
            // A second hand-over returns the first time and keeps the first account.
            Assert.Equal(tra, objPsMotaXN.UpdateXacNhanTraKetQua("BN-MX", "KB1", "SH-M", ngaykcb, "tk-khac"));
            Assert.Equal("tk-tra", objPsMotaXN.CheckDaNhanKetQua("BN-MX", "KB1", "SH-M", ngaykcb).Rows[0]["taikhoan_traketqua"]);
        }

        [Fact]
        public void GivesScreeningCodesAndCancelsAResult()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 19, 9, 0, 0);
            PsSangLoc objPsSangLoc = new PsSangLoc();
            objPsSangLoc.sangloc = new DALCLS.Entity.PsSangLoc { mabn = "BN-SL", makb = "KB1", macls = "SL-SS", ngaykcb = ngaykcb, thangkt = "12", namkt = "2026" };
            objPsSangLoc.Add();
            // Codes are SL, the year and a three-digit counter; this is the first code.
            Assert.Equal("SL2026001", objPsSangLoc.AddMaSo());
            objPsSangLoc.sangloc.ketqua = "Bình thường";
            objPsSangLoc.sangloc.manv_th = "NV-SL";
            objPsSangLoc.Update();

            Assert.Single(objPsSangLoc.GetDaKham("BN-SL", "KB1", ngaykcb, "SL-SS").Rows);
            objPsSangLoc.HuyKetQua("BN-SL", "KB1", "SL-SS", "Sàng lọc sơ sinh", "tk-sl", "MAY01", "Bé Q", ngaykcb, ngaykcb);
            Assert.Empty(objPsSangLoc.GetDaKham("BN-SL", "KB1", ngaykcb, "SL-SS").Rows);
        }

        [Fact]
        public void NextCobasNumbersFollowTheDayAndTheYear()
        {
            new PsCobas().Add("BN-SC", "KB1", "SC-1", new DateTime(2025, 7, 1, 8, 0, 0), new byte[] { 1 }, 4, 0, new DataTable { Columns = { "macls", "idcobas", "soluong" } });
            // After the run stored for 1 July 2025, GetNew for that day gives sttngay 5 in a
            // Hashtable.
            Hashtable so = new SoCobas().GetNew(new DateTime(2025, 7, 1), "2025");

            Assert.Equal(5, so["sttngay"]);
            Assert.Equal(2, so["sonam"]);
            // A different day and year restart sttngay at 1.
            Assert.Equal(1, new SoCobas().GetNew(new DateTime(2025, 7, 2), "2024")["sttngay"]);
        }
    }
}
