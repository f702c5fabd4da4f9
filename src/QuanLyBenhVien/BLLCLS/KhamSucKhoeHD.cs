/*
 * Forwards per-maphong counter calls and per-patient conclusion calls to one KhamSucKhoeHDAdapter.
 * The maphong methods read STT and its date as strings, write STT as an int, and clear or delete
 * by room. The mabn/makb methods read or write ketluan, phanloai_ksk and the manv fields. Each
 * method is its own adapter call, and this class holds no state between them.
 */
using System;
using DALCLS.DataAdapter;
using System.Data;

namespace BLLCLS
{
    public class KhamSucKhoeHD : IController
    {
        protected KhamSucKhoeHDAdapter objKhamSucKhoeHDAdapter = new KhamSucKhoeHDAdapter();

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        #endregion

        public string GetKetLuan(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetKetLuan(mabn, makb);
        }

        /// <summary>
        /// Returns a string, not a DateTime, so any date comparison is up to the caller.
        /// </summary>
        public string GetNgaySTT(string maphong)
        {
            return objKhamSucKhoeHDAdapter.GetNgaySTT(maphong);
        }

        /// <summary>
        /// GetSTT returns a string while UpdateSTT takes an int. A read of "7" must be parsed to 7
        /// before it can be passed back.
        /// </summary>
        public string GetSTT(string maphong)
        {
            return objKhamSucKhoeHDAdapter.GetSTT(maphong);
        }

        public void UpdateNgaySTT_NULL(string maphong)
        {
            objKhamSucKhoeHDAdapter.UpdateNgaySTT_NULL(maphong);
        }

        /// <summary>
        /// maphong and the int stt are passed as given; no range check happens here.
        /// </summary>
        public void UpdateSTT(string maphong, int stt)
        {
            objKhamSucKhoeHDAdapter.UpdateSTT(maphong, stt);
        }

        /// <summary>
        /// Deletes for one maphong, while DeleteKhacDaLieuCT takes no arguments.
        /// </summary>
        public void DeleteKhacNgay(string maphong)
        {
            objKhamSucKhoeHDAdapter.DeleteKhacNgay(maphong);
        }

        public void DeleteKhacDaLieuCT()
        {
            objKhamSucKhoeHDAdapter.DeleteKhacDaLieuCT();
        }

        /// <summary>
        /// Takes only maphong, so any date that gets written is chosen on the adapter side.
        /// </summary>
        public void UpdateNgaySTT(string maphong)
        {
            objKhamSucKhoeHDAdapter.UpdateNgaySTT(maphong);
        }

        public string GetPhanLoaiKSK(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetPhanLoaiKSK(mabn, makb);
        }

        /// <summary>
        /// Writes ketluan and phanloai_ksk together with manv in one call. GetKetLuan and
        /// GetPhanLoaiKSK read each back separately by mabn and makb.
        /// </summary>
        public void UpdateKetLuan(string mabn, string makb, string manv, string ketluan, string phanloai_ksk)
        {
            objKhamSucKhoeHDAdapter.UpdateKetLuan(mabn, makb, manv, ketluan, phanloai_ksk);
        }

        /// <summary>
        /// trangthai is an int passed as is, with no range enforced here.
        /// </summary>
        public void UpdateDangKetLuan(string mabn, string makb, string manv, int trangthai)
        {
            objKhamSucKhoeHDAdapter.UpdateDangKetLuan(mabn, makb, manv, trangthai);
        }

        /// <summary>
        /// This and the next three getters are all keyed by mabn and makb and return strings: two
        /// for the DangKetLuan state and two for the final KetLuan.
        /// </summary>
        public string GetBacSiKetLuan(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetBacSiKetLuan(mabn, makb);
        }

        public string GetBacSiDangKetLuan(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetBacSiDangKetLuan(mabn, makb);
        }

        public string GetMaNVDangKetLuan(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetMaNVDangKetLuan(mabn, makb);
        }

        public string GetMaNVKetLuan(string mabn, string makb)
        {
            return objKhamSucKhoeHDAdapter.GetMaNVKetLuan(mabn, makb);
        }

        /// <summary>
        /// The only table query here; madvhd is passed along with the two dates.
        /// </summary>
        public DataTable GetData(DateTime tungay, DateTime denngay, string madvhd)
        {
            return objKhamSucKhoeHDAdapter.GetData(tungay,denngay,madvhd);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }
    }
}
