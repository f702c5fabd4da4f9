/*
 * Reads the vouchers, contracts and per-item voucher totals of one customer or unit for one
 * accounting month and year. Every query goes through DataProvider.GetTable, which binds the
 * arguments to $1, $2 and so on in the order they are passed. The voucher lookups share one SQL
 * text, and the per-item lookups share one helper. Within each pair they differ only in the book
 * code, "XN" or "XQ", and the kind number they pass.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class PsHDXNAdapter
    {
        /// <summary>
        /// GetChungTuXN and GetChungTuXQuang both use this text, passing their book code as $4.
        /// Rows come ordered by date, then voucher number.
        /// </summary>
        private const string ChungTu = "SELECT * FROM chungtu WHERE makh = $1 AND thangkt = $2 AND namkt = $3 AND kyhieu = $4 ORDER BY ngay, sohd";

        // What the vouchers of a book (kyhieu) and kind (loai) gave the customer or unit makh in the period, by item.
        private DataTable GetHangHoa(string makh, string thangkt, string namkt, string kyhieu, int loai)
        {
            // Quantities are summed over every matching voucher line of the same item. The LEFT
            // JOIN keeps items that are missing from dmthuoc, with a null tenhh.
            return DataProvider.GetTable("SELECT ct.mahh, t.tenhh, SUM(ct.soluong) AS soluong FROM chungtu c JOIN chungtuct ct ON ct.sohd = c.sohd"
                + " LEFT JOIN dmthuoc t ON t.mahh = ct.mahh WHERE c.makh = $1 AND c.thangkt = $2 AND c.namkt = $3 AND c.kyhieu = $4 AND c.loai = $5"
                + " GROUP BY ct.mahh, t.tenhh ORDER BY ct.mahh", makh, thangkt, namkt, kyhieu, loai);
        }

        public DataTable GetChungTuXN(string makh, string thangkt, string namkt)
        {
            return DataProvider.GetTable(ChungTu, makh, thangkt, namkt, "XN");
        }

        public DataTable GetChungTuXQuang(string madv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(ChungTu, madv, thangkt, namkt, "XQ");
        }

        public DataTable GetDataBy(object filter)
        {
            // filter is bound as its ToString text, so a null filter throws before the query runs.
            return DataProvider.GetTable("SELECT * FROM pshdxn WHERE sohd = $1", filter.ToString());
        }

        public DataTable GetDataXN(string makh, string thangkt, string namkt)
        {
            return DataProvider.GetTable("SELECT * FROM pshdxn WHERE makh = $1 AND thangkt = $2 AND namkt = $3 ORDER BY ngayhd, sohd", makh, thangkt, namkt);
        }

        // The unit's other contracts of the period.
        public DataTable GetKhac(string sohd, string madv, string thangkt, string namkt)
        {
            // Filters on madv, while GetDataXN filters on makh. $1 leaves out the contract the
            // caller already holds.
            return DataProvider.GetTable("SELECT * FROM pshdxn WHERE sohd <> $1 AND madv = $2 AND thangkt = $3 AND namkt = $4 ORDER BY ngayhd, sohd", sohd, madv, thangkt, namkt);
        }

        public DataTable GetPhimXQuang(string madv, string thangkt, string namkt)
        {
            // Films are the kind-2 lines under book "XQ". The number is compared as-is with
            // c.loai.
            return GetHangHoa(madv, thangkt, namkt, "XQ", 2);
        }

        // What the unit transferred back, laboratory and imaging.
        public DataTable GetXuatDieuVe(string madv, string thangkt, string namkt)
        {
            // The laboratory and imaging variants differ only in the book code; both use kind 3.
            return GetHangHoa(madv, thangkt, namkt, "XN", 3);
        }

        public DataTable GetXuatDieuVeXQ(string madv, string thangkt, string namkt)
        {
            return GetHangHoa(madv, thangkt, namkt, "XQ", 3);
        }
    }
}
