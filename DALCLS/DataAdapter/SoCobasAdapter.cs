using System;
using System.Collections;

namespace DALCLS.DataAdapter
{
    // The sequence numbers of the Cobas orders: socobas numbers them within each day (sttngay) and each year (sonam).
    public class SoCobasAdapter
    {
        public void CreateTable()
        {
            new PsCoBasAdapter().CreateTable();
            DataProvider.ExecuteNonQuery("CREATE OR REPLACE VIEW socobas AS SELECT soid, mabn, ngaykcb, sttngay, CAST(EXTRACT(YEAR FROM ngaykcb) AS text) AS namkt,"
                + " row_number() OVER (PARTITION BY EXTRACT(YEAR FROM ngaykcb) ORDER BY ngaykcb, soid) AS sonam FROM pscobas");
        }

        public void DropTable()
        {
            DataProvider.ExecuteNonQuery("DROP VIEW IF EXISTS socobas");
        }

        // The next numbers, as they would be shown before an order is written: sttngay of the working day and sonam of the year namkt.
        public Hashtable GetNew(DateTime ngaylv, string namkt)
        {
            Hashtable so = new Hashtable();
            so["sttngay"] = Convert.ToInt32(DataProvider.GetScalar("SELECT COALESCE(MAX(sttngay), 0) + 1 FROM socobas WHERE CAST(ngaykcb AS date) = CAST($1 AS date)", ngaylv));
            so["sonam"] = Convert.ToInt32(DataProvider.GetScalar("SELECT COALESCE(MAX(sonam), 0) + 1 FROM socobas WHERE namkt = $1", namkt));
            return so;
        }
    }
}
