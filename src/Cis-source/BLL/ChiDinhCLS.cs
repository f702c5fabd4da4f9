/*
 * Exposes many queries and updates, keyed mostly by mabn, makb, macls and a date. Each method
 * passes its arguments unchanged to one ChiDinhCLSAdapter and returns that adapter's result as is.
 * The only state is the adapter, created with the instance. Parameter order differs between
 * methods: ngaykcb sometimes comes before macls, and loai is sometimes last. Callers must follow
 * each signature rather than assume a shared pattern.
 */
using System;
using System.Data;
using Npgsql;

namespace BLLCLS
{
    public class ChiDinhCLS : IController
    {
        /// <summary>
        /// Protected, so a derived controller reaches the same adapter. It is created once with the
        /// instance and never replaced here.
        /// </summary>
        protected DALCLS.DataAdapter.ChiDinhCLSAdapter objChiDinhCLSAdapter = new DALCLS.DataAdapter.ChiDinhCLSAdapter();

        public DataTable GetThucHien_HA_CN(string mabn, string makb,DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetThucHien_HA_CN(mabn, makb, ngaykcb);
        }

        /// <summary>
        /// This overload narrows the query by maloai, which the three-key overload below leaves
        /// out. Both return the adapter's DataTable directly.
        /// </summary>
        public DataTable GetLoaiMauBanDau(string mabn, string makb, string maloai, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetLoaiMauBanDau(mabn, makb, maloai, ngaykcb);
        }

        public DataTable GetLoaiMauBanDau(string mabn, string makb, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetLoaiMauBanDau(mabn, makb, ngaykcb);
        }

        /// <summary>
        /// Passes all thirteen values to the adapter in the declared order. Nothing here checks
        /// them, so swapping neighbouring decimals such as mautinhmach and nuoctieu would compile
        /// and silently send the wrong values.
        /// </summary>
        public void UpdateLoaiMauBanDau(string mabn, string makb, DateTime ngaykcb, string maloai, decimal mautinhmach, decimal nuoctieu, decimal khac,
            string ghichu, decimal chatluongmau, DateTime giolaymau, decimal giolaymau_rong, string taikhoan, string tenmay)
        {
            objChiDinhCLSAdapter.UpdateLoaiMauBanDau(mabn, makb, ngaykcb, maloai, mautinhmach, nuoctieu, khac, ghichu, chatluongmau, 
                giolaymau, giolaymau_rong, taikhoan, tenmay);

        }
        /// <summary>
        /// Set_HA_TV_PK_LorviTra and Set_XN_TV_PK_LorviTra take the same (ngaykcb, maphong) pair
        /// and differ only in which adapter method they call.
        /// </summary>
        public void Set_HA_TV_PK_LorviTra(DateTime ngaykcb, string maphong)
        {
            objChiDinhCLSAdapter.Set_HA_TV_PK_LorviTra(ngaykcb, maphong);
        }

        public void Set_XN_TV_PK_LorviTra(DateTime ngaykcb, string maphong)
        {
            objChiDinhCLSAdapter.Set_XN_TV_PK_LorviTra(ngaykcb, maphong);
        }


        /// <summary>
        /// Returns the adapter's string untouched. GetChanDoan, GetDiVat, GetMayDangThucHien,
        /// GetIDCobas and GetIDPacs take the same four keys in the same order: mabn, makb, macls,
        /// ngaykcb.
        /// </summary>
        public string GetID(string mabn, string makb,string macls,DateTime ngaykcb)
        {
            return (objChiDinhCLSAdapter.GetID(mabn, makb, macls, ngaykcb));
        }

        public string GetChanDoan(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return (objChiDinhCLSAdapter.GetChanDoan(mabn, makb, macls, ngaykcb));
        }

        /// <summary>
        /// Returns the adapter's int unchanged. The 26 arguments are passed by position, so their
        /// order must match the adapter's signature exactly. dtMoTa is handed over as the same
        /// DataTable object the caller holds.
        /// </summary>
        public int UpdateHA(string mabn, string makb, string macls,DateTime ngaykcb, int dath, string diung, string divat, string ketluan,string ketluan_plaintext,
            string loidan, string mota, string taikhoan_th, string manv_th, string mabl, string maphim, decimal soluong_phim, string  mabt, decimal lanchup,
            decimal noitru, string thangkt, string namkt, DataTable dtMoTa, string tenmay, bool sudungkho, DateTime ngaylv, bool flagSave)
        {
            return objChiDinhCLSAdapter.UpdateHA(mabn, makb, macls,ngaykcb, dath, diung, divat, ketluan, ketluan_plaintext, loidan, mota,
                taikhoan_th, manv_th, mabl, maphim, soluong_phim,mabt, lanchup, noitru, thangkt, namkt, dtMoTa, tenmay, sudungkho, ngaylv, flagSave);
        }

        /// <summary>
        /// The bool comes straight from the adapter; this class adds no condition of its own.
        /// </summary>
        public bool CheckDelete(string mabn, string makb, string macls,DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckDelete(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// AddColumnBuong, CreateIndexResetDaTH, UpdateStruct and UpdateKetLuanMaNV take no
        /// arguments and only trigger the matching adapter call.
        /// </summary>
        public void AddColumnBuong()
        {
            objChiDinhCLSAdapter.AddColumnBuong();
        }

        public void CreateIndexResetDaTH()
        {
            objChiDinhCLSAdapter.CreateIndexResetDaTH();
        }

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetBacSiChiDinhXN(string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetBacSiChiDinhXN(thangkt, namkt);
        }
        
        /// <summary>
        /// Unlike the keyed Check methods, CheckDiVat and CheckKetLuanPlainText take no arguments
        /// and return the adapter's bool.
        /// </summary>
        public bool CheckDiVat()
        {
            return objChiDinhCLSAdapter.CheckDiVat();
        }

        public bool CheckKetLuanPlainText()
        {
            return objChiDinhCLSAdapter.CheckKetLuanPlainText();
        }

        public bool CheckDichVu(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckDichVu(mabn, makb, macls, ngaykcb);
        }
        public bool CheckBHYTKhongThanh(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckBHYTKhongThanh(mabn, makb, macls, ngaykcb);
        }
        public bool CheckExistXetNghiem(string mabn, string makb, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckExistXetNghiem(mabn, makb, ngaykcb);
        }

        public string GetDiVat(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetDiVat(mabn, makb, macls, ngaykcb);
        }
        public string GetMayDangThucHien(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetMayDangThucHien(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Passes the column string through unaltered, together with the four usual keys.
        /// </summary>
        public string GetThongTinColumn(string mabn, string makb, string macls, DateTime ngaykcb, string column)
        {
            return objChiDinhCLSAdapter.GetThongTinColumn(mabn,makb,macls,ngaykcb,column);
        }

        /// <summary>
        /// loai is an int, passed unchanged with mabn and makb; this method takes no date key.
        /// </summary>
        public DataTable GetThongTinKetQua(string mabn, string makb, int loai)
        {
            return objChiDinhCLSAdapter.GetThongTinKetQua(mabn, makb, loai);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void UpdateStruct()
        {
            objChiDinhCLSAdapter.UpdateStruct();
        }

        public void UpdateKetLuanMaNV()
        {
            objChiDinhCLSAdapter.UpdateKetLuanMaNV();
        }

        /// <summary>
        /// In this keyed Update overload, ngaykcb is the third argument and there is no macls.
        /// Update_PKPN below adds macls after ngaykcb.
        /// </summary>
        public void Update(string mabn, string makb, DateTime ngaykcb, string maicd, string chandoan)
        {
            objChiDinhCLSAdapter.Update(mabn, makb, ngaykcb, maicd, chandoan);
        }

        public void Update_PKPN(string mabn, string makb, DateTime ngaykcb, string macls, string chandoan)
        {
            objChiDinhCLSAdapter.Update_PKPN(mabn, makb, ngaykcb, macls, chandoan);
        }


        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The two BHYT checks take the same (mabn, makb, ngaykcb, thangkt, namkt) arguments and
        /// differ only in which adapter check they call.
        /// </summary>
        public bool CheckXetNghiemDichVuBHYT(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.CheckXetNghiemDichVuBHYT(mabn, makb, ngaykcb, thangkt, namkt);
        }

        public bool CheckXetNghiemKhongThanhBHYT(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.CheckXetNghiemKhongThanhBHYT(mabn, makb, ngaykcb, thangkt, namkt);
        }

        /// <summary>
        /// The key order here is mabn, makb, ngaychidinh, macls, not GetID's mabn, makb, macls,
        /// ngaykcb. Both dates are DateTime and both keys are string, so a mix-up between the two
        /// methods still compiles.
        /// </summary>
        public DataTable GetData(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            return objChiDinhCLSAdapter.GetData(mabn, makb, ngaychidinh, macls);
        }

        /// <summary>
        /// loai is the last argument here, but in GetLuotChiDinhCLSHA and the other report methods
        /// it comes right after denngay. Because loai is an int and its neighbours are strings, a
        /// wrong position fails to compile.
        /// </summary>
        public DataTable GetLuotChiDinhKhoaHA(DateTime tungay, DateTime denngay, string thangkt, string namkt,int loai)
        {
            return objChiDinhCLSAdapter.GetLuotChiDinhKhoaHA(tungay, denngay, thangkt, namkt,loai);
        }

        public DataTable GetLuotChiDinhCLSHA(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {

            return objChiDinhCLSAdapter.GetLuotChiDinhCLSHA(tungay, denngay, loai, thangkt, namkt, madv);
        }

        /// <summary>
        /// macls comes first here, before the date range; the other arguments follow the
        /// GetLuotChiDinhCLSHA order.
        /// </summary>
        public DataTable ChiTietLuotChiDinhCLS(string macls, DateTime tungay, DateTime denngay,int loai,string thangkt,string namkt, string madv)
        {
            return objChiDinhCLSAdapter.ChiTietLuotChiDinhCLS(macls, tungay, denngay, loai, thangkt, namkt, madv);
        }

        public DataTable GetLuotChiDinhBacSiHA(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return objChiDinhCLSAdapter.GetLuotChiDinhBacSiHA(tungay, denngay, loai, thangkt, namkt, madv);

        }

        public DataTable GetBenhNhanChuaThuVP(string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetBenhNhanChuaThuVP(thangkt, namkt);
        }

        public DataTable GetBenhNhanChuaThuVPLoadGrid(string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetBenhNhanChuaThuVPLoadGrid(thangkt, namkt);
        }

        public DataTable GetTienCLS(DateTime tungay, DateTime denngay,string kho, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetTienCLS(tungay, denngay,kho,thangkt,namkt);
        }

        /// <summary>
        /// Takes exactly the same arguments as GetTienCLS and only calls a different adapter
        /// method.
        /// </summary>
        public DataTable GetTienCLS4(DateTime tungay, DateTime denngay, string kho,
            string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetTienCLS4(tungay, denngay, kho, thangkt, namkt);
        }


        public DataTable GetTienChiDinhHA(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetTienChiDinhHA(tungay, denngay, thangkt, namkt);
        }

        public DataTable GetBacSiChiDinhHA(string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetBacSiChiDinhHA(thangkt, namkt);
        }

        public DataTable GetThongTinNongDoCon(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetThongTinNongDoCon(mabn, makb, macls, ngaykcb);
        }

        public DataTable GetThongTinTracNghiemTamLy(string mabn, string makb, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetThongTinTracNghiemTamLy(mabn, makb, ngaykcb);
        }

        /// <summary>
        /// Takes a whole DataTable rather than key values and hands that same object to the
        /// adapter.
        /// </summary>
        public void UpdateTracNghiemTamLy(DataTable dt)
        {
            objChiDinhCLSAdapter.UpdateTracNghiemTamLy(dt);
        }

        /// <summary>
        /// ngaygiolaymau is a non-nullable DateTime, so a value must always be supplied.
        /// khongngaylaymau is a separate bool passed beside it.
        /// </summary>
        public void UpdateNongDoCon(string mabn, string makb, string macls, DateTime ngaykcb, string tinhtranglaymau, string tinhtrangmau, DateTime ngaygiolaymau, bool khongngaylaymau)
        {
            objChiDinhCLSAdapter.UpdateNongDoCon(mabn, makb, macls, ngaykcb, tinhtranglaymau, tinhtrangmau, ngaygiolaymau, khongngaylaymau);
        }

        public DataTable GetTienChiDinhXN(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetTienChiDinhXN(tungay, denngay, thangkt, namkt);
        }

        public DataTable GetLuotBacSiChiDinh(DateTime tungay, DateTime denngay,int loai, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetLuotBacSiChiDinh(tungay, denngay, loai, thangkt, namkt);

        }

        public DataTable GetLuotKhoaChiDinh(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            return objChiDinhCLSAdapter.GetLuotKhoaChiDinh(tungay, denngay, loai, thangkt, namkt);

        }

        public DataTable GetLuotXetNghiemChiDinh(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {

            return objChiDinhCLSAdapter.GetLuotXetNghiemChiDinh(tungay, denngay, loai, thangkt, namkt, madv);
        }

        public DataTable GetLuotXetNghiemTongHop(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return objChiDinhCLSAdapter.GetLuotXetNghiemTongHop(tungay, denngay, loai, thangkt, namkt, madv);
        }
        #endregion

        /// <summary>
        /// Two overloads: this one sends mabn, makb, macls, ngaykcb and the int trangthai, and the
        /// next one adds tenmay at the end.
        /// </summary>
        public void SetDaKham(string mabn, string makb, string macls, DateTime ngaykcb, int trangthai)
        {
            objChiDinhCLSAdapter.SetDaKham(mabn, makb, macls, ngaykcb,trangthai);
        }

        public void SetDaKham(string mabn, string makb, string macls, DateTime ngaykcb, int trangthai, string tenmay)
        {
            objChiDinhCLSAdapter.SetDaKham(mabn, makb, macls, ngaykcb, trangthai, tenmay);
        }

        /// <summary>
        /// GetDangThucHien and the GetTienSu methods below filter by tenmay, madv and maphong. Here
        /// the date ngaylv takes the place that mabn has in the GetTienSu methods.
        /// </summary>
        public DataTable GetDangThucHien(string tenmay, string madv, string maphong, DateTime ngaylv)
        {
            return objChiDinhCLSAdapter.GetDangThucHien(tenmay, madv, maphong, ngaylv);
        }

        public DataTable GetTienSuBenhNhan(string mabn, string tenmay, string madv, string maphong)
        {
            return objChiDinhCLSAdapter.GetTienSuBenhNhan(mabn, tenmay, madv, maphong);
        }

        public DataTable GetTienSuCLS(string mabn, string tenmay, string madv, string maphong)
        {
            return objChiDinhCLSAdapter.GetTienSuCLS(mabn, tenmay, madv, maphong);
        }

        public DataTable GetTienSuCLS4(string mabn, string tenmay, string madv, string maphong)
        {
            return objChiDinhCLSAdapter.GetTienSuCLS4(mabn, tenmay, madv, maphong);
        }

        /// <summary>
        /// Returns the adapter's decimal. GetXNBHYTKhongThanh takes the same three keys.
        /// </summary>
        public decimal GetXNDichVu(string mabn, string makb, DateTime ngaylv)
        {
            return objChiDinhCLSAdapter.GetXNDichVu(mabn, makb, ngaylv);
        }

        public decimal GetXNBHYTKhongThanh(string mabn, string makb, DateTime ngaylv)
        {
            return objChiDinhCLSAdapter.GetXNBHYTKhongThanh(mabn, makb, ngaylv);
        }

        /// <summary>
        /// Keyed by maba and mathe as well as mabn and makb. The decimal is returned with no
        /// rounding or range check here.
        /// </summary>
        public decimal GetPhanTramTienCungChiTra(string mabn, string makb, string maba, string mathe)
        {
            return objChiDinhCLSAdapter.GetPhanTramTienCungChiTra(mabn, makb, maba, mathe);
        }


        public string GetTenPhong(string maphong)
        {
            return objChiDinhCLSAdapter.GetTenPhong(maphong);
        }

        /// <summary>
        /// Returns the adapter's int. SetDaKham takes these same four keys plus trangthai.
        /// </summary>
        public int GetDaKham(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetDaKham(mabn, makb, macls, ngaykcb);
        }

        public string GetIDCobas(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetIDCobas(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// HuyIDPACS, UpdatePACS and HuyPACS put ngaykcb before macls, the reverse of GetIDPacs.
        /// UpdatePACS and HuyPACS name their last argument idcobas.
        /// </summary>
        public void HuyIDPACS(string mabn, string makb, DateTime ngaykcb, string macls, string idpacs)
        {
            objChiDinhCLSAdapter.HuyIDPACS(mabn, makb, ngaykcb, macls, idpacs);
        }

        public string GetIDPacs(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetIDPacs(mabn, makb, macls, ngaykcb);
        }

        public void UpdatePACS(string mabn, string makb, DateTime ngaykcb, string macls, string idcobas)
        {
            objChiDinhCLSAdapter.UpdatePACS(mabn, makb, ngaykcb, macls, idcobas);
        }

        /// <summary>
        /// Returns whatever string the adapter produces. GetIDPacs reads with its keys in the other
        /// order.
        /// </summary>
        public string UpdateIDPACS(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return objChiDinhCLSAdapter.UpdateIDPACS(mabn, makb, ngaykcb, macls);
        }

        public void HuyPACS(string mabn, string makb, DateTime ngaykcb, string macls, string idcobas)
        {
            objChiDinhCLSAdapter.HuyPACS(mabn, makb, ngaykcb, macls, idcobas);
        }

        public DataTable GetBenhNhanDaKham(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            return objChiDinhCLSAdapter.GetBenhNhanDaKham(mabn, makb, ngaychidinh, macls);
        }

        /// <summary>
        /// GetMienGiamXN100 has no macls, while GetMienGiamHA100 adds one after ngaychidinh.
        /// </summary>
        public bool GetMienGiamXN100(string mabn,string makb,DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetMienGiamXN100(mabn, makb, ngaykcb);
        }

        public bool GetMienGiamHA100(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            return objChiDinhCLSAdapter.GetMienGiamHA100(mabn, makb, ngaychidinh, macls);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Keyed by maphong instead of macls, and the date comes last.
        /// </summary>
        public void SetChuaTH(string mabn, string makb, string maphong, DateTime ngaykcb)
        {
            objChiDinhCLSAdapter.SetChuaTH(mabn, makb, maphong, ngaykcb);
        }

        public bool CheckBHYT(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckBHYT(mabn,makb,macls,ngaykcb);
        }

        /// <summary>
        /// Returns an int rather than a bool and is keyed by maba with no date.
        /// CheckXetNghiemDaCoPhieu01BHYT below adds ngaykcb and returns a bool.
        /// </summary>
        public int CheckDaCoPhieu01BHYT(string mabn, string makb, string maba)
        {
            return objChiDinhCLSAdapter.CheckDaCoPhieu01BHYT(mabn, makb, maba);
        }

        //Load thong tin Covid19
        public DataTable GetThongTinCovid19(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetThongTinCovid19(mabn, makb, macls, ngaykcb);
        }

        /// <summary>
        /// Keyed only by maloai and ngaykcb, with no patient keys.
        /// </summary>
        public DataTable GetTestThongTinChiDinh(string maloai, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.GetTestThongTinChiDinh(maloai, ngaykcb);
        }
        //Kiem tra xet nghiem da co phieu 01
        public bool CheckXetNghiemDaCoPhieu01BHYT(string mabn, string makb, string maba, DateTime ngaykcb)
        {
            return objChiDinhCLSAdapter.CheckXetNghiemDaCoPhieu01BHYT(mabn, makb, maba,ngaykcb);
        }

    }
}
