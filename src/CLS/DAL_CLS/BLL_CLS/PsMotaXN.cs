/*
 * Business-layer pass-through for PsMotaXN work. Each method that does work hands its arguments
 * unchanged to a single PsMotaXNAdapter held in a field, and returns whatever that adapter
 * returns. No argument is checked, reshaped or defaulted here. The adapter therefore decides what
 * happens with null strings, empty DataTables or a tungay later than denngay. Any exception the
 * adapter throws reaches the caller as is. The only state the calls share is that one adapter
 * instance.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class PsMotaXN : IController
    {
        /// <summary>
        /// Created once per PsMotaXN instance and reused by every forwarding method below. Any
        /// state the adapter keeps between calls is therefore shared across all of them for the
        /// life of this controller, and two controllers never share it.
        /// </summary>
        private PsMotaXNAdapter objPsMotaXNAdapter = new PsMotaXNAdapter();
        private DALCLS.Entity.PsMotaXN objPsMotaXN = new DALCLS.Entity.PsMotaXN();
      
        public DataTable GetDanhSachPDF(DateTime tungay, DateTime denngay, string madvhd)
        {
            // Passes tungay, denngay and madvhd through untouched. Whether the range bounds are
            // inclusive, and what a null madvhd yields, depend only on the adapter.
            return objPsMotaXNAdapter.GetDanhSachPDF(tungay, denngay, madvhd);
        }
        public void UpdateSoFilePDF(string mabn, string makb, decimal sofile)
        {
            objPsMotaXNAdapter.UpdateSoFilePDF(mabn, makb, sofile);
        }
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public DataTable GetLanThu(DateTime tungay, DateTime dengay)
        {
            return objPsMotaXNAdapter.GetLanThu(tungay, dengay);
        }
        public decimal XetNghiemKhongChuan(string mabn, string makb, string maloai, DateTime ngaychidinh)
        {
            // The decimal comes straight from the adapter; this layer applies no rounding or
            // conversion to it.
            return objPsMotaXNAdapter.XetNghiemKhongChuan(mabn, makb, maloai, ngaychidinh);
        }
        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            return objPsMotaXNAdapter.GetBacSiThucHien(thangkt, namkt);
        }
        public DataTable GetDaKham(DateTime ngaylv, string thangkt, string namkt)
        {
            // This GetDaKham overload also sends thangkt and namkt, while the ngaylv-only overload
            // further down sends just the date. Callers pick the adapter call by which arguments
            // they pass.
            return objPsMotaXNAdapter.GetDaKham(ngaylv, thangkt, namkt);
        }
        //function get list sms
        public DataTable GetDanhSachSMS(DateTime ngaykcb, string thangkt, string namkt)
        {
            return objPsMotaXNAdapter.GetDanhSachSMS(ngaykcb, thangkt, namkt);
        }
        public int UpdateSMS(string mabn,string makb,DateTime ngaykcb,DateTime ngayxn)
        {
            // The int the adapter returns is handed back unchanged, so callers must read it with
            // the adapter's meaning.
            return objPsMotaXNAdapter.UpdateSMS(mabn, makb, ngaykcb, ngayxn);
        }
        public DataTable GetDaKham(DateTime ngaylv)
        {
            return objPsMotaXNAdapter.GetDaKham(ngaylv);
        }
        public void UpdateStruct()
        {
            // Takes no input and reads no controller state. All of its effect is the adapter's
            // UpdateStruct, so no earlier call on this controller is needed first.
            objPsMotaXNAdapter.UpdateStruct();
        }
        public void DeleteContrain()
        {
            // Like UpdateStruct, this is parameterless and depends on nothing set on this
            // controller.
            objPsMotaXNAdapter.DeleteContrain();
        }
        public DataTable GetTieuHaoHoaChat(DateTime tungay, DateTime denngay)
        {
            return objPsMotaXNAdapter.GetTieuHaoHoaChat(tungay, denngay);
        }
        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public DataTable GetLuotTheoDoiTuong(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objPsMotaXNAdapter.GetLuotTheoDoiTuong(tungay, denngay, thangkt, namkt);
        }
        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
        public DataTable GetTienSu(string mabn)
        {
            return objPsMotaXNAdapter.GetTienSu(mabn);
        }
        public DataTable GetDaThucHienTheoNgayChiDinh(DateTime tungay, DateTime denngay, string thangkt, string namkt, bool cathang)
        {
            // The cathang flag is forwarded as given; this method does not choose between the
            // tungay–denngay range and the thangkt/namkt pair.
            return objPsMotaXNAdapter.GetDaThucHienTheoNgayChiDinh(tungay,denngay, thangkt, namkt,cathang);
        }
        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb,string thangkt,string namkt)
        {
            return objPsMotaXNAdapter.GetKetQua(mabn, makb, ngaykcb,thangkt, namkt);
        }
        public bool CheckLanThu()
        {
            // Returns the adapter's bool directly with no caching, so each call goes back to the
            // adapter.
            return objPsMotaXNAdapter.CheckLanThu();
        }

        public void UpdateNVThucHien()
        {
            objPsMotaXNAdapter.UpdateNVThucHien();
        }
        //function update ngay tra ket qua
        public void UpdateNgayXN(DataTable dt, string thangkt, string namkt)
        {
            // Batch overload: the whole DataTable goes to the adapter in one call, and no row is
            // iterated or validated here. The overload below handles one record, identified by its
            // key fields.
            objPsMotaXNAdapter.UpdateNgayXN(dt, thangkt, namkt);
        }
        //function update ngay tra ket qua
        public void UpdateNgayXN(string mabn, string makb, DateTime ngaykcb, DateTime ngayxn, DateTime ngayxnNEW, string thangkt, string namkt)
        {
            // Takes both ngayxn and ngayxnNEW next to ngaykcb, so three DateTime arguments sit
            // side by side. A swapped pair would compile and pass straight to the adapter in the
            // same order, with nothing here to catch it.
            objPsMotaXNAdapter.UpdateNgayXN(mabn, makb, ngaykcb, ngayxn, ngayxnNEW, thangkt, namkt);
        }
        //function check benh nhan da tra ket qua
        public DataTable CheckDaNhanKetQua(string mabn, string makb, string maloai, DateTime ngaykcb)
        {
            return objPsMotaXNAdapter.CheckDaNhanKetQua(mabn, makb, maloai, ngaykcb);
        }
        //function update xac nhan tra ket qua
        public DateTime UpdateXacNhanTraKetQua(string mabn, string makb, string maloai, DateTime ngaykcb, string taikhoan)
        {
            // The returned DateTime is produced by the adapter, not computed or defaulted in this
            // method.
            return objPsMotaXNAdapter.UpdateXacNhanTraKetQua(mabn, makb, maloai, ngaykcb, taikhoan);
        }
        //function danh sach benh nhan theo doi ket qua
        public DataTable GetDanhSachTheoDoiKetQua(DateTime ngaylv)
        {
            return objPsMotaXNAdapter.GetDanhSachTheoDoiKetQua(ngaylv);
        }
        //funtion get list for covid 19
        public DataTable GetDanhSachCovid(DateTime ngaykcb)
        {
            return objPsMotaXNAdapter.GetDanhSachCovid(ngaykcb);
        }
        //function update gửi nhắn tin std
        public int UpdateGuiCovid19(string mabn, string makb, DateTime ngaykcb,string macls, string hotenbn, int phieumoi, int gui_covid)
        {
            // phieumoi and gui_covid are ints passed through unchanged, and the adapter's int
            // result is returned as is.
            return objPsMotaXNAdapter.UpdateGuiCovid19(mabn, makb, ngaykcb, macls, hotenbn, phieumoi, gui_covid);
        }
        //function get tuong tac danh sach thoi gian thuc hien nhan ket qua
        public DataTable GetDanhSachThongKeThoiGian(DateTime tungay, DateTime denngay)
        {
            // Forwards the date range only; any grouping or timing arithmetic behind the returned
            // table happens in the adapter.
            return objPsMotaXNAdapter.GetDanhSachThongKeThoiGian(tungay, denngay);
        }
    }
}
