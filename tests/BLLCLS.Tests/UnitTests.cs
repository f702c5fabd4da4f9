/*
 * Exercises the readers for stores, units, duty cabinets, store kinds, workstations and test
 * kinds, and each test seeds its rows with SQL first. Several inserts list no columns, so their
 * values follow each table's column order. The last test checks that InsertNLS, the one writer
 * here, can run twice without adding a second row.
 */
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    // Units, stores, workstations and their kinds have no writer in the BLL: the tests put them in with SQL.
    [Collection("Database")]
    public class UnitTests
    {
        [Fact]
        public void ReadsAStoresParentAndPharmacyFlag()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmkhoql (makho, tenkho, maloai, makhocha, diengiai, khoaduoc) VALUES ('KC', 'Kho chính', '1', NULL, 'Kho tổng', 1),"
                + " ('KL', 'Kho lẻ', '2', 'KC', 'Kho cấp phát', 1), ('KX', 'Kho XN', '2', 'KT', NULL, 0)");
            KhoCP objKhoCP = new KhoCP();

            Assert.Equal("KC", objKhoCP.GetKhoCPCha("KL"));
            Assert.Equal(1, objKhoCP.GetKhoaDuoc("KL"));
            Assert.Equal("Kho cấp phát", objKhoCP.GetDienGiai("KL"));
            // Among the stores flagged khoaduoc 1, only KL has a parent, KC. KX points at KT but
            // is flagged 0.
            Assert.Equal("KC", objKhoCP.GetArrayKhoCPCha(1));
        }

        [Fact]
        public void ReadsAUnitsStoreAndCabinets()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO donvi VALUES ('DV-A', 'Bệnh viện A', 'KC'); INSERT INTO tutruc VALUES ('TT1', 'Tủ trực cấp cứu', 'DV-A');"
                + " INSERT INTO dmloaikhoql VALUES ('L-TT', 'Tủ trực')");
            DonVi objDonVi = new DonVi();

            Assert.Equal("KC", objDonVi.GetKhoCP("DV-A"));
            Assert.True(objDonVi.KiemTraTuTruc("TT1", "DV-A"));
            // TT1 belongs to DV-A only, so the same cabinet asked under another unit gives false.
            Assert.False(objDonVi.KiemTraTuTruc("TT1", "DV-B"));
            Assert.Single(new LoaiKho().GetData().Select("maloai = 'L-TT'"));
        }

        [Fact]
        public void TellsWhetherAWorkstationBelongsToAUnit()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO maytinh VALUES ('MAY-SA', 'DV-M', 'Siêu âm 1')");
            MayTinh objMayTinh = new MayTinh();

            // KiemTra answers with a decimal: 1 when the machine and unit match, 0 otherwise.
            Assert.Equal(1m, objMayTinh.KiemTra("MAY-SA", "DV-M"));
            Assert.Equal(0m, objMayTinh.KiemTra("MAY-SA", "DV-KHAC"));
        }

        [Fact]
        public void AddsTheTestKindNLSOnce()
        {
            new LoaiXN().InsertNLS();
            new LoaiXN().InsertNLS();

            // COUNT(*) comes back as a long, hence 1L.
            Assert.Equal(1L, DataProvider.GetScalar("SELECT COUNT(*) FROM loaixn WHERE maloaixn = 'NLS'"));
        }
    }
}
