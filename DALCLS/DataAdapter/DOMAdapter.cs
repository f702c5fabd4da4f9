/*
 * Stores one row of table dom per test, keyed by mabn, makb, macls and ngaykcb through Key. Insert
 * and Update write the test number and the KetQua columns, which come in three sets ending in 1, 2
 * and 3, plus manv_th, the period and mamay. The readers return either the short DanhSach column
 * set or all columns. They can select by working day, by the day before, by one visit, or by one
 * test once manv_th is set. CheckTable lets callers find out whether the dom table is present at
 * all.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DOMAdapter
    {
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";
        /// <summary>
        /// Holds just the columns a list needs, while ChiTiet returns every column.
        /// </summary>
        private const string DanhSach = "SELECT mabn, makb, maba, macls, ngaykcb, soxetnghiem, manv_th FROM dom";
        private const string ChiTiet = "SELECT * FROM dom";
        /// <summary>
        /// Lists 25 columns in a fixed order that the parameter numbers of Insert and Update rely
        /// on.
        /// </summary>
        private const string KetQua = "ngaynhan1, ngaynhan2, ngaynhan3, trangthai1, trangthai2, trangthai3, am1, am2, am3, afb1, afb2, afb3,"
            + " mot_cong1, mot_cong2, mot_cong3, hai_cong1, hai_cong2, hai_cong3, ba_cong1, ba_cong2, ba_cong3, manv_th, thangkt, namkt, mamay";

        public bool CheckExists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM dom" + Key + ")", mabn, makb, macls, ngaykcb);
        }

        public bool CheckTable()
        {
            return DataProvider.TableExists("dom");
        }

        public DataTable GetChiTiet(DateTime ngaylv, string thangkt, string namkt)
        {
            // ngaylv, thangkt and namkt fill $1–$3 of TeBaoTuCungAdapter.NgayLV, the same clause
            // GetDanhSach uses.
            return DataProvider.GetTable(ChiTiet + TeBaoTuCungAdapter.NgayLV, ngaylv, thangkt, namkt);
        }

        // The records of the visit made at ngaykcb, in the period, up to the working day.
        public DataTable GetChiTiet(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt)
        {
            // ngaykcb must match exactly, time included, and the date cast applies only the upper
            // bound. If ngaylv falls a day before the visit, nothing is returned.
            return DataProvider.GetTable(ChiTiet + " WHERE mabn = $1 AND makb = $2 AND ngaykcb = $3 AND CAST(ngaykcb AS date) <= CAST($4 AS date)"
                + " AND thangkt = $5 AND namkt = $6 ORDER BY macls", mabn, makb, ngaykcb, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            // homtruoc, ngaylv, thangkt and namkt fill $1–$4 of the NgayTruoc clause, in that
            // order.
            return DataProvider.GetTable(ChiTiet + TeBaoTuCungAdapter.NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        // The record, where its result has been written (manv_th set).
        public DataTable GetDaTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // An empty table means either that there is no record or that no result has been
            // written yet.
            return DataProvider.GetTable(ChiTiet + Key + " AND manv_th IS NOT NULL", mabn, makb, macls, ngaykcb);
        }

        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            // Uses the same period clause as GetChiTiet, with fewer columns.
            return DataProvider.GetTable(DanhSach + TeBaoTuCungAdapter.NgayLV, ngaylv, thangkt, namkt);
        }

        public DataTable GetDanhSachNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return DataProvider.GetTable(DanhSach + TeBaoTuCungAdapter.NgayTruoc, homtruoc, ngaylv, thangkt, namkt);
        }

        // A nullNgay flag leaves its ngaynhan empty.
        public void Insert(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string soxetnghiem, DateTime ngaynhan1, bool nullNgay1,
            DateTime ngaynhan2, bool nullNgay2, DateTime ngaynhan3, bool nullNgay3, string trangthai1, string trangthai2, string trangthai3, decimal am1, decimal am2,
            decimal am3, string afb1, string afb2, string afb3, decimal mot_cong1, decimal mot_cong2, decimal mot_cong3, decimal hai_cong1, decimal hai_cong2,
            decimal hai_cong3, decimal ba_cong1, decimal ba_cong2, decimal ba_cong3, string manv_th, string thangkt, string namkt, string mamay)
        {
            // Each ngaynhan is cast to object because a conditional needs one type for both null
            // and a DateTime. Arguments bind $1–$32 with maba and noitru last, matching the column
            // list.
            DataProvider.ExecuteNonQuery("INSERT INTO dom (mabn, makb, macls, ngaykcb, soxetnghiem, " + KetQua + ", maba, noitru) VALUES ($1, $2, $3, $4, $5, $6, $7, $8,"
                + " $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30, $31, $32)",
                mabn, makb, macls, ngaykcb, soxetnghiem, nullNgay1 ? null : (object)ngaynhan1, nullNgay2 ? null : (object)ngaynhan2,
                nullNgay3 ? null : (object)ngaynhan3, trangthai1, trangthai2, trangthai3, am1, am2, am3, afb1, afb2, afb3, mot_cong1, mot_cong2, mot_cong3,
                hai_cong1, hai_cong2, hai_cong3, ba_cong1, ba_cong2, ba_cong3, manv_th, thangkt, namkt, mamay, maba, noitru);
        }

        public void Update(string mabn, string makb, string macls, DateTime ngaykcb, string soxetnghiem, DateTime ngaynhan1, bool nullNgay1, DateTime ngaynhan2,
            bool nullNgay2, DateTime ngaynhan3, bool nullNgay3, string trangthai1, string trangthai2, string trangthai3, decimal am1, decimal am2, decimal am3,
            string afb1, string afb2, string afb3, decimal mot_cong1, decimal mot_cong2, decimal mot_cong3, decimal hai_cong1, decimal hai_cong2, decimal hai_cong3,
            decimal ba_cong1, decimal ba_cong2, decimal ba_cong3, string manv_th, string thangkt, string namkt, string mamay)
        {
            // maba and noitru are not in the SET list, so they keep what Insert wrote, while
            // thangkt, namkt and mamay are rewritten along with the results.
            DataProvider.ExecuteNonQuery("UPDATE dom SET (soxetnghiem, " + KetQua + ") = ($5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19,"
                + " $20, $21, $22, $23, $24, $25, $26, $27, $28, $29, $30)" + Key,
                mabn, makb, macls, ngaykcb, soxetnghiem, nullNgay1 ? null : (object)ngaynhan1, nullNgay2 ? null : (object)ngaynhan2,
                nullNgay3 ? null : (object)ngaynhan3, trangthai1, trangthai2, trangthai3, am1, am2, am3, afb1, afb2, afb3, mot_cong1, mot_cong2, mot_cong3,
                hai_cong1, hai_cong2, hai_cong3, ba_cong1, ba_cong2, ba_cong3, manv_th, thangkt, namkt, mamay);
        }
    }
}
