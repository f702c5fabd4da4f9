/*
 * Checks catalogs kept through the BLL: CLS with a service and its part, DanhGia, BenhLy with a
 * doctor's choice, and the column types BenhLy accepts for columns it adds. Each test adds its
 * rows and reads them back through the same objects.
 */
using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class CatalogCLSTests
    {
        [Fact]
        public void KeepsServicesWithTheirPartsAndLogsOnlyChangedFlags()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmloaicls (maloai, diengiai) VALUES ('HH-C', 'XN')");
            CLS objCLS = new CLS();
            objCLS.cls = new DALCLS.Entity.DmCLS { macls = "CTM", tencls = "Công thức máu", maloai = "HH-C", dvt = "lần" };
            objCLS.Add();
            objCLS.cls = new DALCLS.Entity.DmCLS { macls = "HGB", tencls = "Hemoglobin", maloai = "HH-C", macha = "CTM", trisobt = "120-160" };
            objCLS.Add();
            DataTable goc = objCLS.GetThucHienTayXN();
            // The copy is edited while goc keeps the old flags, so UpdateThucHienTayXN can tell
            // which rows changed: only HGB, giving the single nhatky entry HGB True.
            DataTable dt = goc.Copy();
            dt.Select("macls = 'HGB'")[0]["thuchientay"] = true;
            objCLS.UpdateThucHienTayXN(dt, goc, "tk-cls", "MAY01");

            // HGB was added with macha CTM, so CTM counts one part and HGB is found as a part.
            Assert.True(objCLS.CheckCon("CTM"));
            Assert.True(objCLS.CheckCLSCon("HGB"));
            Assert.Equal(1, objCLS.CountXNCon("CTM"));
            Assert.Equal("120-160", objCLS.GetTriSoBT("HGB"));
            Assert.True(objCLS.CheckThucHienTay("HGB"));
            Assert.Equal("HGB True", DataProvider.GetScalar("SELECT string_agg(noidung, ',') FROM nhatky WHERE taikhoan = 'tk-cls'"));
            Assert.Single(objCLS.GetDataBy("macha", "CTM", "HH-C").Rows);
        }

        [Fact]
        public void KeepsAssessments()
        {
            DanhGia objDanhGia = new DanhGia();
            objDanhGia.danhgia = new DALCLS.Entity.DmDanhGia { madg = "DG1", tendg = "Đạt" };
            objDanhGia.Add();
            objDanhGia.danhgia.tendg = "Đạt yêu cầu";
            objDanhGia.Update();

            Assert.Equal("Đạt yêu cầu", objDanhGia.GetDataBy("DG1").Rows[0]["tendg"]);
            objDanhGia.Remove();
            Assert.Empty(objDanhGia.GetDataBy("DG1").Rows);
        }

        [Fact]
        public void KeepsPathologyDiagnosesAndEachDoctorsChoice()
        {
            BenhLy objBenhLy = new BenhLy();
            objBenhLy.benhly = new DALCLS.Entity.DmBenhLy { mabl = objBenhLy.GetMaxBy("BL"), tenbl = "Viêm mạn", maloai = "GPB", macls = "ST1" };
            objBenhLy.Add();
            objBenhLy.benhly = new DALCLS.Entity.DmBenhLy { mabl = objBenhLy.GetMaxBy("BL"), tenbl = "Loạn sản", maloai = "GPB", macls = "ST1" };
            objBenhLy.Add();
            // BL002, added last, is set as NV-BL's choice and then taken out by UpdateXoa, so ST1
            // keeps only BL001 and NV-BL is left with no choice.
            objBenhLy.UpdateCauHinh(Tables.Of("mabl", "BL002"), "NV-BL");
            objBenhLy.UpdateXoa("tk-bl", "MAY01");

            Assert.Equal("BL001", Assert.Single(objBenhLy.GetData((object)"ST1").Select())["mabl"]);
            Assert.Empty(objBenhLy.GetData("ST1", "GPB", "NV-BL").Rows);
            // Of ST1 and ST2 only ST1 has a GPB diagnosis, so ArrayMaCLS returns just ST1.
            Assert.Equal("ST1", objBenhLy.ArrayMaCLS("GPB", "ST1,ST2"));
            Assert.Equal("UpdateXoa", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-bl'"));
        }

        [Fact]
        public void AColumnTypeIsAPlainNameAndItsLengthReadAsNumbers()
        {
            BenhLy objBenhLy = new BenhLy();
            objBenhLy.AddColumn("solan", "integer", "");
            // A semicolon is not a letter, digit or space, so the type is refused with
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => objBenhLy.AddColumn("x", "int; DROP TABLE dmbenhly", ""));
            objBenhLy.AddColumn("ghi chu", "varchar", "50");
            objBenhLy.AlterColumn("ghi chu", "varchar", "80");

            Assert.Equal("character varying(80)", DataProvider.GetScalar("SELECT format_type(atttypid, atttypmod) FROM pg_attribute"
                + " WHERE attrelid = 'dmbenhly'::regclass AND attname = 'ghi chu'"));
            // The length has no comma, so the whole text is one piece that does not parse as an
            // integer, giving FormatException.
            Assert.Throws<FormatException>(() => objBenhLy.AddColumn("x", "varchar", "5); DROP TABLE dmbenhly; --"));
        }
    }
}
