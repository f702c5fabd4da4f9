/*
 * Records which room performs which service in cauhinhphongcls, with a sophut value for each pair.
 * PhongCLS joins in the room and service names for both the per-room list and the full spreadsheet
 * list. The other methods read or write the bare table by (maphong, macls).
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class CauHinhPhongCLSAdapter
    {
        /// <summary>
        /// The LEFT JOINs keep pairs whose room or service is missing from its catalogue, with the
        /// name null.
        /// </summary>
        private const string PhongCLS = "SELECT h.maphong, p.tenphong, h.macls, c.tencls, h.sophut FROM cauhinhphongcls h LEFT JOIN dmphong p ON p.maphong = h.maphong"
            + " LEFT JOIN dmcls c ON c.macls = h.macls";

        // The other room that already performs macls; "" where none does.
        public string CheckExist(string maphong, string macls)
        {
            // maphong's own pair is excluded, so a room never clashes with itself.
            return Convert.ToString(DataProvider.GetScalar("SELECT maphong FROM cauhinhphongcls WHERE macls = $2 AND maphong <> $1", maphong, macls));
        }

        public void Delete(string maphong, string macls)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM cauhinhphongcls WHERE maphong = $1 AND macls = $2", maphong, macls);
        }

        public DataTable GetCLSTheoPhongThucHien(string maphong)
        {
            return DataProvider.GetTable(PhongCLS + " WHERE h.maphong = $1 ORDER BY h.macls", maphong);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM cauhinhphongcls ORDER BY maphong, macls");
        }

        public DataTable GetDmCLS()
        {
            return DataProvider.GetTable("SELECT macls, tencls FROM dmcls ORDER BY macls");
        }

        // Every room's services with their names, as the spreadsheet template lays them out.
        public DataTable GetExcelMauPhongCLS()
        {
            return DataProvider.GetTable(PhongCLS + " ORDER BY h.maphong, h.macls");
        }

        public void Insert(string maphong, string macls, decimal sophut)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO cauhinhphongcls (maphong, macls, sophut) VALUES ($1, $2, $3)", maphong, macls, sophut);
        }

        public void Update(string maphong, string macls, decimal sophut)
        {
            // sophut changes only where the pair already exists; a missing pair is not created.
            DataProvider.ExecuteNonQuery("UPDATE cauhinhphongcls SET sophut = $3 WHERE maphong = $1 AND macls = $2", maphong, macls, sophut);
        }
    }
}
