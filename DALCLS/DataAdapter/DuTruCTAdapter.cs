using System.Data;

namespace DALCLS.DataAdapter
{
    public class DuTruCTAdapter
    {
        // The lines of the requisition filter (its sohd) of the kind and period.
        public DataTable GetDataBy(object filter, string loaidt, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT ct.sohd, ct.mahh, t.tenhh, t.dvt, ct.soluong FROM dutruct ct JOIN dutru d ON d.sohd = ct.sohd"
                + " LEFT JOIN dmthuoc t ON t.mahh = ct.mahh WHERE ct.sohd = $1 AND d.loaidt = $2 AND d.thangkt = $3 AND d.namkt = $4 ORDER BY ct.mahh",
                filter.ToString(), loaidt, thangkt, namkt);
        }
    }
}
