/*
 * Manages hinhanhtemp rows, which Exists and Delete match on madv, maphong and tenmay together.
 * The seven-argument Insert writes a row with no hinhanh, and Exists lets a caller check first
 * whether such a row is there. Delete clears every row of that triple, whatever its mabn or macls.
 */
using System;

namespace DALCLS.DataAdapter
{
    public class HinhAnhTempAdapter
    {
        private const string Them = "INSERT INTO hinhanhtemp (mabn, makb, macls, ngaykcb, madv, maphong, tenmay, hinhanh) VALUES ($1, $2, $3, $4, $5, $6, $7, $8)";

        // Deletes what the workstation holds.
        public void Delete(Entity.HinhAnhTemp objHinhAnhTemp)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM hinhanhtemp WHERE madv = $1 AND maphong = $2 AND tenmay = $3",
                objHinhAnhTemp.madv, objHinhAnhTemp.maphong, objHinhAnhTemp.tenmay);
        }

        public bool Exists(string madv, string maphong, string tenmay)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM hinhanhtemp WHERE madv = $1 AND maphong = $2 AND tenmay = $3)", madv, maphong, tenmay);
        }

        public void Insert(Entity.HinhAnhTemp objHinhAnhTemp)
        {
            DataProvider.ExecuteNonQuery(Them, objHinhAnhTemp.mabn, objHinhAnhTemp.makb, objHinhAnhTemp.macls, objHinhAnhTemp.ngaykcb,
                objHinhAnhTemp.madv, objHinhAnhTemp.maphong, objHinhAnhTemp.tenmay, objHinhAnhTemp.hinhanh);
        }

        // Marks the exam that the workstation captures images for.
        public void Insert(string mabn, string makb, string macls, DateTime ngaykcb, string madv, string maphong, string tenmay)
        {
            // hinhanh, the eighth value bound to Them, is passed as null.
            DataProvider.ExecuteNonQuery(Them, mabn, makb, macls, ngaykcb, madv, maphong, tenmay, null);
        }
    }
}
