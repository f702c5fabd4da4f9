/*
 * Reads dmdoituong: the whole table ordered by madt, or the bhyt value of one madt as a decimal.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmDoiTuongAdapter
    {
        public decimal GetBHYT(string madt)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT bhyt FROM dmdoituong WHERE madt = $1", madt));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM dmdoituong ORDER BY madt");
        }
    }
}
