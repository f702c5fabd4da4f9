/*
 * Keeps, per machine name, the set of kinds (maloaixn) in cauhinhloaixn. It reads that set as rows
 * with names, as a comma-separated code list, or as a list of names. Update replaces the whole set
 * in one ExecuteTransaction call, deleting before inserting.
 */
using System;
using System.Data;
using Npgsql;

namespace DALCLS.DataAdapter
{
    public class CauHinhLoaiXNAdapter
    {
        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS cauhinhloaixn (tenmay text NOT NULL, maloaixn text NOT NULL, PRIMARY KEY (tenmay, maloaixn))");
        }

        public void DeleteAll(string tenmay)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM cauhinhloaixn WHERE tenmay = $1", tenmay);
        }

        public DataTable GetCauHinh(string tenmay)
        {
            // The LEFT JOIN keeps codes missing from loaixn, with a null tenloaixn.
            return DataProvider.GetTable("SELECT c.maloaixn, l.tenloaixn FROM cauhinhloaixn c LEFT JOIN loaixn l ON l.maloaixn = c.maloaixn WHERE c.tenmay = $1 ORDER BY c.maloaixn", tenmay);
        }

        public string GetCauHinhLoaiXN(string tenmay)
        {
            // A machine with no rows gets NULL from string_agg and so "".
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(maloaixn, ',' ORDER BY maloaixn) FROM cauhinhloaixn WHERE tenmay = $1", tenmay));
        }

        public string GetDienGiai(string tenmay)
        {
            // The inner join drops codes with no loaixn row, so this list can be shorter than the
            // one from GetCauHinhLoaiXN.
            return Convert.ToString(DataProvider.GetScalar("SELECT string_agg(l.tenloaixn, ', ' ORDER BY c.maloaixn) FROM cauhinhloaixn c JOIN loaixn l ON l.maloaixn = c.maloaixn"
                + " WHERE c.tenmay = $1", tenmay));
        }

        // Puts the kinds of dt (its maloaixn) in place of the workstation's.
        public void Update(string tenmay, DataTable dt)
        {
            DataProvider.ExecuteTransaction(delegate(NpgsqlTransaction tran)
            {
                DataProvider.ExecuteNonQuery(tran, "DELETE FROM cauhinhloaixn WHERE tenmay = $1", tenmay);
                foreach (DataRow row in dt.Rows)
                {
                    // dt must have a maloaixn column, and the (tenmay, maloaixn) key makes a code
                    // that appears twice in dt fail on its second insert.
                    DataProvider.ExecuteNonQuery(tran, "INSERT INTO cauhinhloaixn (tenmay, maloaixn) VALUES ($1, $2)", tenmay, row["maloaixn"]);
                }
            });
        }
    }
}
