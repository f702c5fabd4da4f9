/*
 * Reads accounting periods from the thangkt table, where each period is looked up by the pair
 * thangkt and namkt. Every method is a single query through DataProvider's GetScalar or GetTable,
 * and the arguments bind to the placeholders $1, $2 and $3 in the order they are passed. The class
 * keeps no state, so its methods can be called in any order.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class ThangKTAdapter
    {
        public bool DaKhoa(string thangkt, string namkt)
        {
            // Convert.ToBoolean turns the scalar khoa into a bool. If no row matches, the outcome
            // depends on what GetScalar returns: a null converts to false, while a DBNull throws.
            return Convert.ToBoolean(DataProvider.GetScalar("SELECT khoa FROM thangkt WHERE thangkt = $1 AND namkt = $2", thangkt, namkt));
        }

        // Whether the period exists and ngaylv lies in it.
        public bool Exists(DateTime ngaylv, string thangkt, string namkt)
        {
            // The arguments are passed as ngaylv, thangkt, namkt, so $1 is the date and $2 and $3
            // are the period keys. The cast to date drops the time of day from ngaylv. BETWEEN
            // includes both ends, so a date equal to tungay or to denngay counts as inside the
            // period.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM thangkt WHERE thangkt = $2 AND namkt = $3 AND CAST($1 AS date) BETWEEN tungay AND denngay)",
                ngaylv, thangkt, namkt);
        }

        public bool Exists(string thangkt, string namkt)
        {
            // EXISTS always returns exactly one boolean row, so the direct cast to bool never sees
            // a missing row.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM thangkt WHERE thangkt = $1 AND namkt = $2)", thangkt, namkt);
        }

        public DataTable GetData(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT thangkt, namkt, tungay, denngay, khoa FROM thangkt WHERE thangkt = $1 AND namkt = $2", thangkt, namkt);
        }

        public DateTime GetDenNgay(string thangkt, string namkt)
        {
            // If the period is missing, the result is whatever Convert.ToDateTime makes of the
            // scalar; a null gives DateTime.MinValue.
            return Convert.ToDateTime(DataProvider.GetScalar("SELECT denngay FROM thangkt WHERE thangkt = $1 AND namkt = $2", thangkt, namkt));
        }

        public DataTable GetThangKT()
        {
            // Periods are listed newest first, ordered by their start date.
            return DataProvider.GetTable("SELECT thangkt, namkt, tungay, denngay, khoa FROM thangkt ORDER BY tungay DESC");
        }

        public DataTable GetThangKT(string thangkt, string namkt)
        {
            // Returns the same columns with the same filter as GetData.
            return GetData(thangkt, namkt);
        }

        public DateTime GetTuNgay(string thangkt, string namkt)
        {
            return Convert.ToDateTime(DataProvider.GetScalar("SELECT tungay FROM thangkt WHERE thangkt = $1 AND namkt = $2", thangkt, namkt));
        }
    }
}
