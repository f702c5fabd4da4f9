/*
 * Maintains phongcls, the service rooms with their khoa and tuychon flags, and reads room names
 * from dmphong. It also runs the room queue in pssttcls: GetSttXetNghiem gives the next number for
 * today and ClearDanhSach takes a visit off the queue. GetPhongCauHinh and GetPhongXN find rooms
 * through the cauhinhcls configuration.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class PhongCLSAdapter
    {
        public void Add(string maphong, bool khoa, bool tuychon)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO phongcls (maphong, khoa, tuychon) VALUES ($1, $2, $3)", maphong, khoa, tuychon);
        }

        // Takes the visit off the room's queue.
        public void ClearDanhSach(string mabn, string makb, string maphong)
        {
            // Removes every queue row for the visit in that room, whatever day it was added.
            DataProvider.ExecuteNonQuery("DELETE FROM pssttcls WHERE mabn = $1 AND makb = $2 AND maphong = $3", mabn, makb, maphong);
        }

        public DataTable GetData()
        {
            // The left join keeps rooms that are missing from dmphong, with a null name.
            return DataProvider.GetTable("SELECT p.maphong, d.tenphong, p.khoa, p.tuychon FROM phongcls p LEFT JOIN dmphong d ON d.maphong = p.maphong ORDER BY p.maphong");
        }

        public DataTable GetDmPhong()
        {
            return DataProvider.GetTable("SELECT * FROM dmphong ORDER BY maphong");
        }

        // The rooms that some unit and workstation are configured to perform services in.
        public DataTable GetPhongCauHinh()
        {
            return DataProvider.GetTable("SELECT d.maphong, d.tenphong FROM dmphong d WHERE d.maphong IN (SELECT maphong FROM cauhinhcls) ORDER BY d.maphong");
        }

        // The rooms that perform any of the services arrMacls, a comma-separated list.
        public DataTable GetPhongXN(string arrMacls)
        {
            // Codes are matched exactly after splitting on commas; an empty list matches no room.
            return DataProvider.GetTable("SELECT d.maphong, d.tenphong FROM dmphong d WHERE d.maphong IN (SELECT maphong FROM cauhinhcls"
                + " WHERE macls = ANY (string_to_array($1, ','))) ORDER BY d.maphong", arrMacls);
        }

        // The next queue number of the room today.
        public int GetSttXetNghiem(string maphong)
        {
            // Numbering restarts each day by the database server's CURRENT_DATE. With stt 1 to 4
            // used today the result is 5; with none it is 1.
            return Convert.ToInt32(DataProvider.GetScalar("SELECT COALESCE(MAX(stt), 0) + 1 FROM pssttcls WHERE maphong = $1 AND CAST(ngaydk AS date) = CURRENT_DATE", maphong));
        }

        public string GetTenPhong(string maphong)
        {
            // An unknown room yields an empty string.
            return Convert.ToString(DataProvider.GetScalar("SELECT tenphong FROM dmphong WHERE maphong = $1", maphong));
        }

        public void Remove(string maphong)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM phongcls WHERE maphong = $1", maphong);
        }

        public void Update(string maphong, bool khoa, bool tuychon)
        {
            // maphong is the key; an unknown room updates nothing.
            DataProvider.ExecuteNonQuery("UPDATE phongcls SET khoa = $2, tuychon = $3 WHERE maphong = $1", maphong, khoa, tuychon);
        }
    }
}
