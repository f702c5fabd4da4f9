/*
 * Maintains groups of imaging services (dmnhomthuchienha), each with a limit toida, and their
 * members (dmnhomthuchienhact). Lookups by service go through the shared NhomCuaCLS join, so
 * GetMaNhom and GetTenNhom read a service's group. GetToiDa gives a group's limit and
 * KiemTraSoLuongToiDa the count done so far, for the caller to compare. GetDataCLS lists the
 * services that no group has yet, which InsertChiTiet can then add.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class NhomThucHienHAAdapter
    {
        /// <summary>
        /// Expects the service code as $1; callers put the column they want in front of it.
        /// </summary>
        private const string NhomCuaCLS = " FROM dmnhomthuchienha n JOIN dmnhomthuchienhact ct ON ct.manhom = n.manhom WHERE ct.macls = $1";

        // Whether the request is paid by a category that health insurance covers.
        public bool CheckBHYT(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // A category with d.bhyt above 0 counts as covered; EXISTS gives false, not null, when
            // no request matches.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM chidinhcls c JOIN dmdoituong d ON d.madt = c.madt"
                + " WHERE c.mabn = $1 AND c.makb = $2 AND c.macls = $3 AND c.ngaykcb = $4 AND d.bhyt > 0)", mabn, makb, macls, ngaykcb);
        }

        public void Delete(Entity.DmNhomThucHienHA objNhomThucHienHA)
        {
            // The data-modifying CTE removes the members and the group in one statement, so both
            // are deleted together.
            DataProvider.ExecuteNonQuery("WITH ct AS (DELETE FROM dmnhomthuchienhact WHERE manhom = $1) DELETE FROM dmnhomthuchienha WHERE manhom = $1", objNhomThucHienHA.manhom);
        }

        public void DeleteChiTiet(string manhom, string macls)
        {
            // Removes one service from one group; the group row stays even when it has no members
            // left.
            DataProvider.ExecuteNonQuery("DELETE FROM dmnhomthuchienhact WHERE manhom = $1 AND macls = $2", manhom, macls);
        }

        public DataTable GetCauHinhChiTiet()
        {
            // The inner join skips members of missing groups, and the left join keeps members
            // whose service is not in dmcls.
            return DataProvider.GetTable("SELECT ct.manhom, n.tennhom, ct.macls, c.tencls FROM dmnhomthuchienhact ct JOIN dmnhomthuchienha n ON n.manhom = ct.manhom"
                + " LEFT JOIN dmcls c ON c.macls = ct.macls ORDER BY ct.manhom, ct.macls");
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM dmnhomthuchienha ORDER BY manhom");
        }

        // The imaging services that no group performs yet.
        public DataTable GetDataCLS()
        {
            // Because of NOT EXISTS, a service drops off this list as soon as it is added to any
            // group.
            return DataProvider.GetTable("SELECT c.macls, c.tencls FROM dmcls c JOIN dmloaicls l ON l.maloai = c.maloai WHERE l.diengiai = 'HA'"
                + " AND NOT EXISTS (SELECT 1 FROM dmnhomthuchienhact ct WHERE ct.macls = c.macls) ORDER BY c.macls");
        }

        public string GetMaNhom(string macls)
        {
            // A service that belongs to no group yields an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT n.manhom" + NhomCuaCLS, macls));
        }

        public string GetMaxBy(object value)
        {
            return DataProvider.NextCode("dmnhomthuchienha", "manhom", value.ToString());
        }

        public string GetTenNhom(string macls)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT n.tennhom" + NhomCuaCLS, macls));
        }

        public decimal GetToiDa(string manhom)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT toida FROM dmnhomthuchienha WHERE manhom = $1", manhom));
        }

        public void Insert(Entity.DmNhomThucHienHA objNhomThucHienHA)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmnhomthuchienha (manhom, tennhom, toida) VALUES ($1, $2, $3)",
                objNhomThucHienHA.manhom, objNhomThucHienHA.tennhom, objNhomThucHienHA.toida);
        }

        public void InsertChiTiet(string manhom, string macls)
        {
            // Nothing here stops a service from joining a second group; only GetDataCLS hides
            // services that are already grouped.
            DataProvider.ExecuteNonQuery("INSERT INTO dmnhomthuchienhact (manhom, macls) VALUES ($1, $2)", manhom, macls);
        }

        // How many examinations of macls's group the staff member has performed on the working day.
        public decimal KiemTraSoLuongToiDa(string manv, string macls, DateTime ngaylv, string thangkt, string namkt)
        {
            // The nested subqueries widen macls to every service of every group that contains it.
            // For example, if group G holds X and Y, a call for X counts both X and Y
            // examinations. ngaykcb is compared by date only, and thangkt and namkt also fix the
            // period.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COUNT(*) FROM pskhamha WHERE manv_th = $1 AND thangkt = $4 AND namkt = $5"
                + " AND CAST(ngaykcb AS date) = CAST($3 AS date) AND macls IN (SELECT macls FROM dmnhomthuchienhact WHERE manhom IN"
                + " (SELECT manhom FROM dmnhomthuchienhact WHERE macls = $2))", manv, macls, ngaylv, thangkt, namkt));
        }

        public void Update(Entity.DmNhomThucHienHA objNhomThucHienHA)
        {
            // manhom is the key and cannot change here; an unknown code updates nothing.
            DataProvider.ExecuteNonQuery("UPDATE dmnhomthuchienha SET tennhom = $2, toida = $3 WHERE manhom = $1",
                objNhomThucHienHA.manhom, objNhomThucHienHA.tennhom, objNhomThucHienHA.toida);
        }
    }
}
