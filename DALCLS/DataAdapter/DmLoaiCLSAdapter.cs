/*
 * Maintains dmloaicls, the kinds of service, and reads the stores and settings tied to them. The
 * Create methods add set kinds through Them, only where they are missing. UpdateKho_DT_DN and
 * Update_DienGiai_Loai_CN give DT and DN a store and set the diengiai of DT, DN and DC.
 * DmCLSAdapter filters services by a kind's diengiai, so a change of diengiai here moves that
 * kind's services between its XN and HA_CN lists.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmLoaiCLSAdapter
    {
        /// <summary>
        /// ON CONFLICT DO NOTHING leaves an existing kind untouched, name and diengiai included, so
        /// each Create method can run any number of times; it needs a unique index on maloai.
        /// </summary>
        private const string Them = "INSERT INTO dmloaicls (maloai, tenloai, diengiai) VALUES ($1, $2, $3) ON CONFLICT (maloai) DO NOTHING";

        public void CreateMRI()
        {
            // Adds kind MRI, described HA, where it is missing.
            DataProvider.ExecuteNonQuery(Them, "MRI", "Cộng hưởng từ", "HA");
        }

        // Adds the kind of electromyography where it is missing.
        public void CreateDC()
        {
            DataProvider.ExecuteNonQuery(Them, "DC", "Điện cơ", "CN");
        }

        // Adds the kind of biopsy where it is missing.
        public void CreateST()
        {
            DataProvider.ExecuteNonQuery(Them, "ST", "Sinh thiết", "GPB");
        }

        public void Delete(Entity.DmLoaiCLS objDmLoaiCLS)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM dmloaicls WHERE maloai = $1", objDmLoaiCLS.maloai);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM dmloaicls ORDER BY maloai");
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT * FROM dmloaicls WHERE maloai = $1", filter.ToString());
        }

        public DataTable GetDataBy(string column, object filter)
        {
            return DataProvider.GetTable("SELECT * FROM dmloaicls WHERE " + DataProvider.QuoteName(column) + " = $1 ORDER BY maloai", filter.ToString());
        }

        public DataTable GetDataIn(string madv, string maphong, string tenmay)
        {
            // Kinds of the services that cauhinhcls lists for this madv, maphong and tenmay; all
            // three must match.
            return DataProvider.GetTable("SELECT * FROM dmloaicls WHERE maloai IN (SELECT c.maloai FROM cauhinhcls h JOIN dmcls c ON c.macls = h.macls"
                + " WHERE h.madv = $1 AND h.maphong = $2 AND h.tenmay = $3) ORDER BY maloai", madv, maphong, tenmay);
        }

        public DataTable GetDataKhoHA_CN()
        {
            // The left join keeps HA and CN kinds that have no store, with a null tenkho.
            return DataProvider.GetTable("SELECT l.maloai, l.tenloai, l.diengiai, l.makho, k.tenkho FROM dmloaicls l LEFT JOIN dmkhoql k ON k.makho = l.makho"
                + " WHERE l.diengiai IN ('HA', 'CN') ORDER BY l.maloai");
        }

        // The stores that the kinds take their supplies from.
        public DataTable GetKhoCLS()
        {
            return DataProvider.GetTable("SELECT makho, tenkho FROM dmkhoql WHERE makho IN (SELECT makho FROM dmloaicls) ORDER BY makho");
        }

        public string GetLoaiMauBanDau(string maloai)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT loaimau FROM dmloaicls WHERE maloai = $1", maloai));
        }

        public string GetTenLoaiCLS(object filter)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT tenloai FROM dmloaicls WHERE maloai = $1", filter.ToString()));
        }

        // The column's value in the kind whose column dieukien holds value.
        public string GetValueColumn(string column, string dieukien, string value)
        {
            // Both column names pass through DataProvider.QuoteName; only value is bound.
            return Convert.ToString(DataProvider.GetScalar("SELECT " + DataProvider.QuoteName(column) + " FROM dmloaicls WHERE "
                + DataProvider.QuoteName(dieukien) + " = $1", value));
        }

        public void Insert(Entity.DmLoaiCLS objDmLoaiCLS)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmloaicls (maloai, tenloai, tenphieukq, loaimau, makho, diengiai) VALUES ($1, $2, $3, $4, $5, $6)",
                objDmLoaiCLS.maloai, objDmLoaiCLS.tenloai, objDmLoaiCLS.tenphieukq, objDmLoaiCLS.loaimau, objDmLoaiCLS.makho, objDmLoaiCLS.diengiai);
        }

        public void Update(Entity.DmLoaiCLS objDmLoaiCLS)
        {
            // maloai is the key and is not changed; the five other columns are all overwritten
            // from the entity.
            DataProvider.ExecuteNonQuery("UPDATE dmloaicls SET tenloai = $2, tenphieukq = $3, loaimau = $4, makho = $5, diengiai = $6 WHERE maloai = $1",
                objDmLoaiCLS.maloai, objDmLoaiCLS.tenloai, objDmLoaiCLS.tenphieukq, objDmLoaiCLS.loaimau, objDmLoaiCLS.makho, objDmLoaiCLS.diengiai);
        }

        // Electrocardiography (DT) and electroencephalography (DN) without a store take the store of electromyography (DC).
        public void UpdateKho_DT_DN()
        {
            // Worked case: if DC has store K1, then DT and DN without a store get K1, and kinds
            // that already have a store keep it. If DC is missing or has no store, the subquery
            // gives null and the rows stay null, so DC must exist with a store first for this to
            // change anything.
            DataProvider.ExecuteNonQuery("UPDATE dmloaicls SET makho = (SELECT makho FROM dmloaicls WHERE maloai = 'DC') WHERE maloai IN ('DT', 'DN') AND makho IS NULL");
        }

        public void UpdateTenPhieuKetQua(DataTable dt)
        {
            // Saves each row's tenphieukq, keyed by maloai.
            DataProvider.ExecuteEachRow("UPDATE dmloaicls SET tenphieukq = $2 WHERE maloai = $1", dt, "maloai", "tenphieukq");
        }

        // Describes the functional kinds (DT, DN, DC) as CN.
        public void Update_DienGiai_Loai_CN()
        {
            // After this, DmCLSAdapter's HA_CN filter includes these kinds and its XN filter
            // leaves them out.
            DataProvider.ExecuteNonQuery("UPDATE dmloaicls SET diengiai = 'CN' WHERE maloai IN ('DT', 'DN', 'DC')");
        }
    }
}
