/*
 * Reads registered workstations from maytinh: one description, the workstations of a unit, and a
 * count of matches.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class MayTinhAdapter
    {
        public string GetDienGiai(string tenmay)
        {
            // Convert.ToString turns a null or DBNull result into an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT diengiai FROM maytinh WHERE tenmay = $1", tenmay));
        }

        public DataTable GetMayTinh(string madv)
        {
            return DataProvider.GetTable("SELECT tenmay, madv, diengiai FROM maytinh WHERE madv = $1 ORDER BY tenmay", madv);
        }

        public decimal KiemTra(string tenmay, string madv)
        {
            // COUNT(*) returns 0 when the workstation is not registered under that unit.
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT COUNT(*) FROM maytinh WHERE tenmay = $1 AND madv = $2", tenmay, madv));
        }
    }
}
