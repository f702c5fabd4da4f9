/*
 * Forwards DOM reads and writes to one DALCLS.DataAdapter.DOMAdapter that lives as long as the
 * object. CheckExists and GetDaTH take the same four values: mabn, makb, macls and ngaykcb. Update
 * takes those four plus the reading fields, and Add also takes maba and noitru. The listing
 * queries are scoped by ngaylv with thangkt and namkt, and the NgayTruoc variants put a second
 * date, homtruoc, in front. A caller can test with CheckExists before choosing between Add and
 * Update.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class DOM : IController
    {
        private DALCLS.DataAdapter.DOMAdapter objDOMAdapter = new DALCLS.DataAdapter.DOMAdapter();

        /// <summary>
        /// Takes no arguments and returns the adapter's bool unchanged.
        /// </summary>
        public bool CheckTable()
        {
            return objDOMAdapter.CheckTable();
        }

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// A DateTime cannot be null, so each ngaynhanN travels with a bool nullNgayN beside it.
        /// The suffix 1, 2 or 3 groups each reading's date, trangthai, am, afb and
        /// mot_cong/hai_cong/ba_cong values.
        /// </summary>
        public void Add(string mabn, string makb, string maba, decimal noitru, string macls, DateTime ngaykcb, string soxetnghiem,
            DateTime ngaynhan1, bool nullNgay1, DateTime ngaynhan2, bool nullNgay2, DateTime ngaynhan3, bool nullNgay3,
            string trangthai1, string trangthai2, string trangthai3,
            decimal am1, decimal am2, decimal am3, string afb1, string afb2, string afb3,
            decimal mot_cong1, decimal mot_cong2, decimal mot_cong3, decimal hai_cong1, decimal hai_cong2, decimal hai_cong3,
            decimal ba_cong1, decimal ba_cong2, decimal ba_cong3,
            string manv_th, string thangkt, string namkt, string mamay)
        {
            // The argument order must match DOMAdapter.Insert position by position. Many
            // neighbours share a type (runs of decimals and strings), so a swap still compiles but
            // puts values into the wrong fields.
            objDOMAdapter.Insert(mabn, makb, maba, noitru, macls, ngaykcb, soxetnghiem, ngaynhan1, nullNgay1, ngaynhan2, nullNgay2, ngaynhan3, nullNgay3,
                trangthai1, trangthai2, trangthai3, am1, am2, am3,
                afb1, afb2, afb3, mot_cong1, mot_cong2, mot_cong3, hai_cong1, hai_cong2, hai_cong3,
                ba_cong1, ba_cong2, ba_cong3, manv_th, thangkt, namkt, mamay);
        }

        /// <summary>
        /// GetDanhSach and GetChiTiet take the same three arguments, ngaylv, thangkt and namkt, and
        /// both return the adapter's table unchanged.
        /// </summary>
        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDOMAdapter.GetDanhSach(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// homtruoc comes before ngaylv, and both are DateTime, so swapping them compiles but
        /// changes the query.
        /// </summary>
        public DataTable GetDanhSachNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDOMAdapter.GetDanhSachNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTiet(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDOMAdapter.GetChiTiet(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Narrows GetChiTiet to one mabn, makb and ngaykcb while still passing the working date
        /// and period. macls is not among these arguments.
        /// </summary>
        public DataTable GetChiTiet(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDOMAdapter.GetChiTiet(mabn, makb, ngaykcb, ngaylv, thangkt, namkt);
        }

        public DataTable GetChiTietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDOMAdapter.GetChiTietNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Takes the same four values as CheckExists but returns a table instead of a bool.
        /// </summary>
        public DataTable GetDaTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objDOMAdapter.GetDaTH(mabn, makb, macls, ngaykcb);
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes the same reading fields as Add but has no maba or noitru parameter, so those two
        /// cannot be changed through this method.
        /// </summary>
        public void Update(string mabn, string makb, string macls, DateTime ngaykcb, string soxetnghiem,
            DateTime ngaynhan1, bool nullNgay1, DateTime ngaynhan2, bool nullNgay2, DateTime ngaynhan3, bool nullNgay3,
            string trangthai1, string trangthai2, string trangthai3,
            decimal am1, decimal am2, decimal am3, string afb1, string afb2, string afb3,
            decimal mot_cong1, decimal mot_cong2, decimal mot_cong3, decimal hai_cong1, decimal hai_cong2, decimal hai_cong3,
            decimal ba_cong1, decimal ba_cong2, decimal ba_cong3,
            string manv_th, string thangkt, string namkt, string mamay)
        {
            // The order must match DOMAdapter.Update exactly; like Add, adjacent parameters of the
            // same type would accept a swap without a compile error.
            objDOMAdapter.Update(mabn, makb, macls, ngaykcb, soxetnghiem, ngaynhan1, nullNgay1, ngaynhan2, nullNgay2, ngaynhan3, nullNgay3,
                trangthai1, trangthai2, trangthai3, am1, am2, am3,
                afb1, afb2, afb3, mot_cong1, mot_cong2, mot_cong3, hai_cong1, hai_cong2, hai_cong3,
                ba_cong1, ba_cong2, ba_cong3, manv_th, thangkt, namkt, mamay);
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }


        #endregion

        /// <summary>
        /// Returns the adapter's bool for the mabn, makb, macls and ngaykcb combination without
        /// further checks.
        /// </summary>
        public bool CheckExists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objDOMAdapter.CheckExists(mabn, makb, macls, ngaykcb);
        }
    }

}
