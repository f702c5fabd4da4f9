/*
 * Checks LoaiCLS over dmloaicls: adding and renaming a kind, setting result sheet names from a
 * table, and generic column lookups. It also checks the kinds a workstation serves through
 * cauhinhcls, and standard kinds with their store.
 */
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class LoaiCLSTests
    {
        private readonly LoaiCLS objLoaiCLS = new LoaiCLS();

        [Fact]
        public void KeepsTheKindsAndTheirResultSheets()
        {
            objLoaiCLS.loaicls = new DALCLS.Entity.DmLoaiCLS { maloai = "XQ", tenloai = "X quang", loaimau = "", diengiai = "HA" };
            objLoaiCLS.Add();
            objLoaiCLS.loaicls.tenloai = "X quang thường";
            objLoaiCLS.Update();
            // Rows are matched by maloai, and each row sets tenphieukq.
            objLoaiCLS.UpdateTenPhieuKetQua(Tables.Of("maloai,tenphieukq", "XQ", "PHIẾU KẾT QUẢ X QUANG"));

            Assert.Equal("X quang thường", objLoaiCLS.GetTenLoaiCLS("XQ"));
            Assert.Equal("PHIẾU KẾT QUẢ X QUANG", objLoaiCLS.GetValueColumn("tenphieukq", "maloai", "XQ"));
            Assert.Single(objLoaiCLS.GetDataBy("diengiai", "HA").Select("maloai = 'XQ'"));
            // An unknown key gives an empty string.
            Assert.Equal("", objLoaiCLS.GetValueColumn("tenphieukq", "maloai", "VANG"));
        }

        [Fact]
        public void TheKindsOfAWorkstationComeFromItsServices()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmloaicls (maloai, tenloai) VALUES ('SA', 'Siêu âm'), ('NS', 'Nội soi');"
                + " INSERT INTO dmcls (macls, tencls, maloai) VALUES ('SA01', 'Siêu âm bụng', 'SA'), ('NS01', 'Nội soi dạ dày', 'NS');"
                + " INSERT INTO cauhinhcls VALUES ('DV1', 'P-SA', 'MAY-SA', 'SA01')");

            // Only SA01 is configured on DV1, P-SA and MAY-SA, so SA comes back and NS does not.
            Assert.Equal("SA", Assert.Single(objLoaiCLS.GetDataIn("DV1", "P-SA", "MAY-SA").Select())["maloai"]);
        }

        [Fact]
        public void AddsTheStandardKindsOnceAndGroupsTheFunctionalOnes()
        {
            objLoaiCLS.CreateMRI();
            // CreateMRI is called twice, yet one MRI row is expected, so the second call adds
            // nothing.
            objLoaiCLS.CreateMRI();
            objLoaiCLS.CreateDC();
            DataProvider.ExecuteNonQuery("INSERT INTO dmkhoql VALUES ('K-CN', 'Kho thăm dò', 'CN'); INSERT INTO dmloaicls (maloai, tenloai) VALUES ('DT', 'Điện tim')");
            DataProvider.ExecuteNonQuery("UPDATE dmloaicls SET makho = 'K-CN' WHERE maloai = 'DC'");
            objLoaiCLS.Update_DienGiai_Loai_CN();
            // DT ends up with K-CN, although only DC was given that store directly.
            objLoaiCLS.UpdateKho_DT_DN();

            Assert.Single(objLoaiCLS.GetDataBy("MRI").Rows);
            Assert.Equal("K-CN", objLoaiCLS.GetValueColumn("makho", "maloai", "DT"));
            // tenkho comes from dmkhoql.
            Assert.Equal("Kho thăm dò", Assert.Single(objLoaiCLS.GetDataKhoHA_CN().Select("maloai = 'DT'"))["tenkho"]);
            Assert.Single(objLoaiCLS.GetKhoCLS().Select("makho = 'K-CN'"));
        }
    }
}
