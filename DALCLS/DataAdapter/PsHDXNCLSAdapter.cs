using System.Data;

namespace DALCLS.DataAdapter
{
    public class PsHDXNCLSAdapter
    {
        public void CreateTable()
        {
            DataProvider.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS pshdxncls (sohd text NOT NULL REFERENCES pshdxn ON DELETE CASCADE, macls text NOT NULL,"
                + " soluong numeric NOT NULL DEFAULT 0, dongia numeric NOT NULL DEFAULT 0, PRIMARY KEY (sohd, macls))");
        }

        // The films that imaging vouchers of the period gave to exams and that have not been restored.
        public DataTable GetPhimChuaPhucHoi(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT ct.*, t.tenhh FROM chungtu c JOIN chungtuct ct ON ct.sohd = c.sohd LEFT JOIN dmthuoc t ON t.mahh = ct.mahh"
                + " WHERE c.kyhieu = 'XQ' AND c.thangkt = $1 AND c.namkt = $2 AND ct.mabn IS NOT NULL AND NOT ct.phuchoi ORDER BY ct.sohd, ct.mahh", thangkt, namkt);
        }

        // How much of each service the contracts of the period hold, and its worth.
        public DataTable GetTheKho(string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT x.macls, c.tencls, SUM(x.soluong) AS soluong, SUM(x.soluong * x.dongia) AS thanhtien FROM pshdxncls x"
                + " JOIN pshdxn h ON h.sohd = x.sohd LEFT JOIN dmcls c ON c.macls = x.macls WHERE h.thangkt = $1 AND h.namkt = $2"
                + " GROUP BY x.macls, c.tencls ORDER BY x.macls", thangkt, namkt);
        }
    }
}
