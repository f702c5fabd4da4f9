/*
 * Business-layer facade that forwards records keyed by mabn, makb, macls and ngaykcb to one
 * CovidAdapter. Add passes the full field list including maba, noitru and the thangkt/namkt
 * period. UpdateChiDinh rewrites the same fields without those, and UpdateKetQua writes its own
 * larger field set. GetData, GetKetLuan, GetTaiKhoanLapPhieu and CheckExists all use the same
 * four-part key. Remove and HuyKetQua also pass tencls, hoten, taikhoan and tenmay, and the list
 * readers work from dates plus the period strings.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PsCovid19 : IController
    {
        #region FIELD

        protected DALCLS.DataAdapter.CovidAdapter objCovidAdapter = new DALCLS.DataAdapter.CovidAdapter();
        #endregion

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }


        /// <summary>
        /// Each of ngaykhoiphat, ngaygiolaymau and ngaygionhanmau arrives twice, as a DateTime and
        /// as an sngay... string. Both forms are forwarded side by side, and nothing here keeps
        /// them in agreement.
        /// </summary>
        public void Add(string mabn, string makb, string maba, int noitru, string macls, DateTime ngaykcb, DateTime ngaykhoiphat, string sngaykhoiphat, DateTime ngaygiolaymau, string sngaygiolaymau
                        , string nguoilaymau, string nguoilaymau_dienthoai, string donvilaymau, string loaimau1, string loaimau2, string loaimau3, int soluong_loaimau1, int soluong_loaimau2, int soluong_loaimau3, string donviyeucau, DateTime ngaygionhanmau, string sngaygionhanmau
                        , string nguoinhanmau, string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau, string mabn_chapnhanmau, string ghichu, string thangkt, string namkt, string taikhoan_lapphieu)
        {
            objCovidAdapter.Insert(mabn, makb, maba, noitru, macls, ngaykcb, ngaykhoiphat, sngaykhoiphat, ngaygiolaymau, sngaygiolaymau
                        , nguoilaymau, nguoilaymau_dienthoai, donvilaymau, loaimau1, loaimau2, loaimau3, soluong_loaimau1, soluong_loaimau2, soluong_loaimau3, donviyeucau, ngaygionhanmau,sngaygionhanmau
                        , nguoinhanmau, tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, thangkt, namkt, taikhoan_lapphieu);
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Takes one date ngaylv plus the thangkt/namkt period strings, all forwarded unchanged.
        /// </summary>
        public DataTable GetDanhSach(DateTime ngaylv, string thangkt, string namkt)
        {
            return objCovidAdapter.GetDanhSach(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// bcthang is an int and thoigianchidinh a bool; both go to the adapter as is, together
        /// with the tungay..denngay range and the period strings.
        /// </summary>
        public DataTable GetSoCovid(string thangkt, string namkt, DateTime tungay, DateTime denngay, int bcthang, bool thoigianchidinh)
        {
            return objCovidAdapter.GetSoCovid(thangkt, namkt, tungay, denngay, bcthang, thoigianchidinh);
        }

        public DataTable GetData(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objCovidAdapter.GetData(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// GetKetLuan and GetTaiKhoanLapPhieu each return one string by the same four-part key that
        /// GetData and CheckExists use.
        /// </summary>
        public string GetKetLuan(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objCovidAdapter.GetKetLuan(mabn, makb, macls, ngaykcb);
        }

        public string GetTaiKhoanLapPhieu(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objCovidAdapter.GetTaiKhoanLapPhieu(mabn, makb, macls, ngaykcb);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Besides the key, this passes tencls, hoten, taikhoan, tenmay and module. HuyKetQua below
        /// takes the same extra fields except module and returns the adapter's bool.
        /// </summary>
        public void Remove(string mabn, string makb, string macls, string tencls, DateTime ngaykcb, string hoten, string taikhoan, string tenmay, string module)
        {
            objCovidAdapter.Delete(mabn, makb, macls, tencls, ngaykcb, hoten, taikhoan, tenmay, module);
        }

        public bool HuyKetQua(string mabn, string makb, string hoten, string macls, string tencls, DateTime ngaykcb, string taikhoan, string tenmay)
        {
            return objCovidAdapter.HuyKetQua(mabn, makb, hoten, macls, tencls, ngaykcb, taikhoan, tenmay);
        }
        public void Update()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Follows Add's field order but without maba, noitru, thangkt and namkt. Every date is
        /// again paired with its string form.
        /// </summary>
        public void UpdateChiDinh(string mabn, string makb, string macls, DateTime ngaykcb, DateTime ngaykhoiphat, string sngaykhoiphat, DateTime ngaygiolaymau, string sngaygiolaymau
                        , string nguoilaymau, string nguoilaymau_dienthoai, string donvilaymau, string loaimau1, string loaimau2, string loaimau3, int soluong_loaimau1, int soluong_loaimau2, int soluong_loaimau3, string donviyeucau, DateTime ngaygionhanmau, string sngaygionhanmau
                        , string nguoinhanmau, string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau, string mabn_chapnhanmau, string ghichu, string taikhoan_lapphieu)
        {
            objCovidAdapter.UpdateChiDinh(mabn, makb, macls, ngaykcb, ngaykhoiphat, sngaykhoiphat, ngaygiolaymau, sngaygiolaymau
                        , nguoilaymau, nguoilaymau_dienthoai, donvilaymau, loaimau1, loaimau2, loaimau3, soluong_loaimau1, soluong_loaimau2, soluong_loaimau3, donviyeucau, ngaygionhanmau, sngaygionhanmau
                        , nguoinhanmau, tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu, taikhoan_lapphieu);
        }

        /// <summary>
        /// Repeats several sampling fields (ngaygiolaymau, ngaygionhanmau, nguoinhanmau,
        /// tinhtrangmaukhinhan) alongside the result fields, each date paired with an s-prefixed
        /// string. kythuatxetnghiem, ketquaxetnghiem, denghi_tieptuclaymau and loaidoituong are
        /// ints, while ketluan and ctvalue are strings.
        /// </summary>
        public void UpdateKetQua(string mabn, string makb, string macls, DateTime ngaykcb, string benhphamthuthap, string lanlaymau, DateTime ngaygiolaymau, string sngaygiolaymau, DateTime ngaygionhanmau, string sngaygionhanmau, string nguoinhanmau, string tinhtrangmaukhinhan, int tuchoi_chapnhan_mau, string mabn_chapnhanmau, string ghichu
            , string donviyeucau, string benhphamxetnghiem, int kythuatxetnghiem, string lanxetnghiem, DateTime ngaythuchien, string sngaythuchien, int ketquaxetnghiem, string ketluan, string ctvalue, int denghi_tieptuclaymau, string denghi_khac, string chuthich
            , string manv_thuchien, string manv_kiemtra, DateTime ngaygiotraketqua, string sngaygiotraketqua, DateTime ngaygiolanhdao, string sngaygiolanhdao, string truongkhoaxetnghiem, string lanhdaodonvi, int loaidoituong)
        {
            objCovidAdapter.UpdateKetQua(mabn, makb, macls, ngaykcb, benhphamthuthap, lanlaymau, ngaygiolaymau, sngaygiolaymau, ngaygionhanmau, sngaygionhanmau, nguoinhanmau, tinhtrangmaukhinhan, tuchoi_chapnhan_mau, mabn_chapnhanmau, ghichu
                , donviyeucau, benhphamxetnghiem, kythuatxetnghiem, lanxetnghiem, ngaythuchien, sngaythuchien, ketquaxetnghiem, ketluan, ctvalue, denghi_tieptuclaymau, denghi_khac, chuthich
                , manv_thuchien, manv_kiemtra, ngaygiotraketqua, sngaygiotraketqua, ngaygiolanhdao, sngaygiolanhdao, truongkhoaxetnghiem, lanhdaodonvi, loaidoituong);
        }
        #endregion

        #region METHOD
        /// <summary>
        /// Takes the same four-part key as GetData and GetKetLuan and returns the adapter's bool
        /// unchanged.
        /// </summary>
        public bool CheckExists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objCovidAdapter.CheckExists(mabn, makb, macls, ngaykcb);
        }
        #endregion
    }
}
