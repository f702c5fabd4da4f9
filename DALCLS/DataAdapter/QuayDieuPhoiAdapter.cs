/*
 * Keeps quaydieuphoi, one row per patient, visit and room (mabn, makb, maphong) holding the name,
 * the queue number and the counter. InsertQuayDieuPhoi fills it from today's queue and
 * UpdateDieuPhoi sets a counter. ResetDieuPhoi takes the patient back from a counter,
 * ClearDieuPhoi removes the row, and GetDanhSach lists a room's rows for one day.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    // The patients of a room sent to the counters that call them (quay 0: not yet sent).
    public class QuayDieuPhoiAdapter
    {
        /// <summary>
        /// Binds mabn to $1, makb to $2 and maphong to $3; ResetDieuPhoi adds quay as $4.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND maphong = $3";

        public void ClearDieuPhoi(string mabn, string makb, string maphong)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM quaydieuphoi" + Key, mabn, makb, maphong);
        }

        public DataTable GetDanhSach(string maphong, DateTime ngaylv)
        {
            // Compares by calendar day, so any time on ngaylv matches. Rows come back in queue
            // order (stt).
            return DataProvider.GetTable("SELECT q.*, d.hoten AS hoten_quay FROM quaydieuphoi q LEFT JOIN dmquay d ON d.quay = q.quay WHERE q.maphong = $1"
                + " AND CAST(q.ngay AS date) = CAST($2 AS date) ORDER BY q.stt", maphong, ngaylv);
        }

        public string GetHoTen(decimal quay)
        {
            return Convert.ToString(DataProvider.GetScalar("SELECT hoten FROM dmquay WHERE quay = $1", quay));
        }

        public decimal GetQuay(string mabn, string makb, string maphong)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT quay FROM quaydieuphoi" + Key, mabn, makb, maphong));
        }

        public DataTable GetQuayDieuPhoi()
        {
            return DataProvider.GetTable("SELECT quay, hoten FROM dmquay ORDER BY quay");
        }

        // Takes today's queue of the rooms (pssttcls) in, each patient not yet sent to a counter.
        public void InsertQuayDieuPhoi()
        {
            // When the queue holds several entries for the same patient, visit and room,
            // MIN(s.stt) keeps one row with the lowest number. ON CONFLICT DO NOTHING makes a
            // rerun skip rows already there, so a counter that is already set is kept.
            DataProvider.ExecuteNonQuery("INSERT INTO quaydieuphoi (mabn, makb, maphong, hoten, stt) SELECT s.mabn, s.makb, s.maphong, b.hoten, MIN(s.stt) FROM pssttcls s"
                + " LEFT JOIN dmbenhnhan b ON b.mabn = s.mabn WHERE CAST(s.ngaydk AS date) = CURRENT_DATE GROUP BY s.mabn, s.makb, s.maphong, b.hoten ON CONFLICT DO NOTHING");
        }

        // Takes the patient back from the counter quay.
        public void ResetDieuPhoi(string mabn, string makb, string maphong, decimal quay)
        {
            // The quay = $4 test leaves the row alone when it sits at another counter.
            DataProvider.ExecuteNonQuery("UPDATE quaydieuphoi SET quay = 0" + Key + " AND quay = $4", mabn, makb, maphong, quay);
        }

        public void UpdateDieuPhoi(string mabn, string makb, string hoten, decimal stt, string maphong, decimal quay)
        {
            // Inserts the row, or rewrites its name, number and counter where the patient, visit
            // and room are already there.
            DataProvider.ExecuteNonQuery("INSERT INTO quaydieuphoi (mabn, makb, maphong, hoten, stt, quay) VALUES ($1, $2, $3, $4, $5, $6) ON CONFLICT (mabn, makb, maphong)"
                + " DO UPDATE SET hoten = $4, stt = $5, quay = $6", mabn, makb, maphong, hoten, stt, quay);
        }
    }
}
