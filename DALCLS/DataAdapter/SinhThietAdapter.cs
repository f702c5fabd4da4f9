/*
 * Reads and deletes sinhthiet rows, each found by mabn, makb, macls and ngaykcb. Delete also
 * writes a nhatky row.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class SinhThietAdapter
    {
        private NhatKyAdapter objNhatKyAdapter = new NhatKyAdapter();

        /// <summary>
        /// ngaykcb binds to $4 and must match the full time, not only the day.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";

        // Deletes the biopsy; the nhatky row names the staff member as its account and the module it was deleted from.
        public void Delete(string mabn, string makb, string macls, string manv, string tenmay, string module, DateTime ngaykcb)
        {
            // The log row is written after the delete whether or not a row matched.
            DataProvider.ExecuteNonQuery("DELETE FROM sinhthiet" + Key, mabn, makb, macls, ngaykcb);
            objNhatKyAdapter.Insert(new Entity.NhatKy(manv, tenmay, "sinhthiet", "Delete",
                string.Format("{0}: {1}, {2}, {3}, {4:dd/MM/yyyy HH:mm}", module, mabn, makb, macls, ngaykcb)));
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM sinhthiet ORDER BY ngaykcb, mabn");
        }

        public string GetMaNV(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // Reads the manvtraketqua column of one biopsy.
            return Convert.ToString(DataProvider.GetScalar("SELECT manvtraketqua FROM sinhthiet" + Key, mabn, makb, macls, ngaykcb));
        }
    }
}
