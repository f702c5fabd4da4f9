/*
 * Gives read access to the queries in DmBenhNhanAdapter. Each public method passes its arguments
 * unchanged and in the same order to the adapter method of the same name and returns its result,
 * whether a string, int, DateTime, Boolean, DataTable or, for GetSoXetNghiem14, a DataSet. Unlike
 * the other controllers here, it holds no entity, only the adapter, so the queries do not depend
 * on each other and may be called in any order. Many methods take the same thangkt and namkt
 * string pair, which is forwarded untouched with no check made at this layer.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class DmBenhNhan : IController
    {
        /// <summary>
        /// This adapter is the only state, and the field initializer creates it, so each DmBenhNhan
        /// owns a separate adapter for its lifetime.
        /// </summary>
        protected DmBenhNhanAdapter objDmBenhNhanAdapter = new DmBenhNhanAdapter();

        /// <summary>
        /// loai is an int passed on unchanged, and this layer adds no default or range check for
        /// it.
        /// </summary>
        public string GetHoTen(string mabn, int loai)
        {
            return objDmBenhNhanAdapter.GetHoTen(mabn, loai);
        }
        public DataTable GetDuyetXuatKho(DateTime ngayxn)
        {
            return objDmBenhNhanAdapter.GetDuyetXuatKho(ngayxn);
        }
        /// <summary>
        /// Takes a maba in place of makb. The CON, TTCON and _Con variants in this class all pair
        /// mabn with maba, while the other lookups in this group pair it with makb or use mabn
        /// alone.
        /// </summary>
        public string GetHoTenCON(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetHoTenCON(mabn, maba);
        }
        public string GetTuoi(string mabn, string makb)
        {
            return objDmBenhNhanAdapter.GetTuoi(mabn, makb);
        }
        public string GetTuoi_Con(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetTuoi_Con(mabn, maba);
        }
        public string GetDienThoai(string mabn)
        {
            return objDmBenhNhanAdapter.GetDienThoai(mabn);
        }
        public string GetDiaChi(string mabn)
        {
            return objDmBenhNhanAdapter.GetDiaChi(mabn);
        }
        public string GetDiaChiTTCON(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetDiaChiTTCON(mabn, maba);
        }
        public string GetCanNangPsDangKy(string mabn, String makb)
        {
            return objDmBenhNhanAdapter.GetCanNangPsDangKy(mabn, makb);
        }
        public string GetCanNangTTCON(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetCanNangTTCON(mabn, maba);
        }
        /// <summary>
        /// Returns a DateTime value type, so this signature cannot hand back null; whatever the
        /// adapter returns when no row matches passes straight through.
        /// </summary>
        public DateTime GetNgaySinhTTCON(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetNgaySinhTTCON(mabn, maba);
        }
        /// <summary>
        /// Takes both makb and a macls plus ngaykcb. The date is passed as a DateTime, unlike the
        /// thangkt and namkt strings used elsewhere.
        /// </summary>
        public string GetMaCon(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objDmBenhNhanAdapter.GetMaCon(mabn, makb, macls, ngaykcb);
        }
        public DateTime GetNgaySinh(string mabn)
        {
            return objDmBenhNhanAdapter.GetNgaySinh(mabn);
        }
        /// <summary>
        /// Returns an int, while GetDanToc and the other single-key lookups return strings; no
        /// mapping of the value is done here.
        /// </summary>
        public int GetGioiTinh(string mabn)
        {
            return objDmBenhNhanAdapter.GetGioiTinh(mabn);
        }
        public string GetDanToc(string mabn)
        {
            return objDmBenhNhanAdapter.GetDanToc(mabn);
        }
        public int GetGioiTinhTTCON(string mabn, string maba)
        {
            return objDmBenhNhanAdapter.GetGioiTinhTTCON(mabn, maba);
        }
        public DataTable GetData()
        {
            return objDmBenhNhanAdapter.GetData();
        }
        /// <summary>
        /// GetDataHA takes phankhu but no theophong, while GetDataXN takes both; the arguments
        /// reach the adapter in the order shown.
        /// </summary>
        public DataTable GetDataHA(string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt, string phankhu)
        {
            return objDmBenhNhanAdapter.GetDataHA(madv, maphong, tenmay, ngaylv, thangkt, namkt, phankhu);
        }
        public DataTable GetDataTT_PT(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDataTT_PT(ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// Differs from GetDataHAHomTruoc_4 only by the Boolean vuot30ngay, which sits between
        /// homtruoc and ngaylv. Both of those dates are DateTime, so passing them in swapped order
        /// still compiles.
        /// </summary>
        public DataTable GetDataHAHomTruoc(string madv, string maphong, string tenmay, DateTime homtruoc, Boolean vuot30ngay, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDataHAHomTruoc(madv, maphong, tenmay, homtruoc, vuot30ngay, ngaylv, thangkt, namkt);
        }
        public DataTable GetDataHAHomTruoc_4(string madv, string maphong, string tenmay, DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDataHAHomTruoc_4(madv, maphong, tenmay, homtruoc, ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// ksk is a bool and theophong an int, and both are forwarded as given.
        /// </summary>
        public DataTable GetDataXN(string tenmay, DateTime ngaylv, string thangkt, string namkt, bool ksk, string phankhu, int theophong)
        {
            return objDmBenhNhanAdapter.GetDataXN(tenmay, ngaylv, thangkt, namkt, ksk, phankhu, theophong);
        }
        public DataTable GetDanhSachMau(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDanhSachMau(ngaylv, thangkt, namkt);
        }
        public DataTable GetDanhSachSinhThiet(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDanhSachSinhThiet(ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// Follows the pattern of the NgayTruoc methods in this class, which take an extra DateTime
        /// just before ngaylv; it is named homtruoc here and bangaytruoc in the XN variants.
        /// </summary>
        public DataTable GetDanhSachSinhThietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDanhSachSinhThietNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }
        public DataTable GetChiTietSinhThiet(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetChiTietSinhThiet(ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// This overload is keyed by one mabn, makb and ngaykcb, whereas the three-argument form
        /// above takes only ngaylv, thangkt and namkt.
        /// </summary>
        public DataTable GetChiTietSinhThiet(string mabn, string makb, DateTime ngaykcb, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetChiTietSinhThiet(mabn, makb, ngaykcb, ngaylv, thangkt, namkt);
        }
        public DataTable GetChiTietSinhThietNgayTruoc(DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetChiTietSinhThietNgayTruoc(homtruoc, ngaylv, thangkt, namkt);
        }
        public DataTable GetDataXNNgayTruoc(string tenmay, DateTime bangaytruoc, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return objDmBenhNhanAdapter.GetDataXNNgayTruoc(tenmay, bangaytruoc, ngaylv, thangkt, namkt, ksk, theophong);
        }
        /// <summary>
        /// Returns the adapter's Boolean unchanged. Nothing is cached here, so each call goes back
        /// to the adapter.
        /// </summary>
        public Boolean LayMau(string mabn, string makb)
        {
            return objDmBenhNhanAdapter.LayMau(mabn, makb);
        }
        /// <summary>
        /// noitru and bcthang are ints here. GetSoXetNghiem14 takes similar arguments in a
        /// different order (bcthang before noitru, then madt and maloai) and has no madv.
        /// </summary>
        public DataTable GetSoXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt, string maloai, string madt, string madv, int noitru, int bcthang)
        {
            return objDmBenhNhanAdapter.GetSoXetNghiem(tungay, denngay, thangkt, namkt, maloai, madt, madv, noitru, bcthang);
        }
        public DataTable GetSoTeBaoTuCung(DateTime tungay, DateTime denngay, string thangkt, string namkt, string madt, string madv, int noitru, int bcthang)
        {
            return objDmBenhNhanAdapter.GetSoTeBaoTuCung(tungay, denngay, thangkt, namkt, madt, madv, noitru, bcthang);
        }
        /// <summary>
        /// This is the only method in this class that returns a DataSet, so callers read its tables
        /// instead of a single DataTable.
        /// </summary>
        public DataSet GetSoXetNghiem14(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang, int noitru, string madt, string maloai)
        {
            return objDmBenhNhanAdapter.GetSoXetNghiem14(tungay, denngay, thangkt, namkt, bcthang, noitru, madt, maloai);
        }
        /// <summary>
        /// Takes madt, which GetSoChanDoan4 and GetSoSangLoc do not; all three forward bcthang as
        /// an int.
        /// </summary>
        public DataTable GetSoChanDoan(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang, string madt)
        {
            return objDmBenhNhanAdapter.GetSoChanDoan(tungay, denngay, thangkt, namkt, bcthang, madt);
        }
        public DataTable GetSoSangLoc(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang)
        {
            return objDmBenhNhanAdapter.GetSoSangLoc(tungay, denngay, thangkt, namkt, bcthang);
        }
        public DataTable GetSoChanDoan4(DateTime tungay, DateTime denngay, string thangkt, string namkt, int bcthang)
        {
            return objDmBenhNhanAdapter.GetSoChanDoan4(tungay, denngay, thangkt, namkt, bcthang);
        }
        public DataTable GetDichVuHA(string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuHA(madv, maphong, tenmay, ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// The second of three GetDichVuHA overloads, it adds mabn, makb and ngaykcb ahead of the
        /// six arguments of the first one.
        /// </summary>
        public DataTable GetDichVuHA(string mabn, string makb, DateTime ngaykcb, string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuHA(mabn, makb, ngaykcb, madv, maphong, tenmay, ngaylv, thangkt, namkt);
        }
        /// <summary>
        /// The widest overload, it adds maba and a decimal noitru. noitru is an int in
        /// GetSoXetNghiem, so a caller moving a value between the two converts the type itself.
        /// </summary>
        public DataTable GetDichVuHA(string mabn, string makb, string maba, decimal noitru, DateTime ngaykcb, string madv, string maphong, string tenmay, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuHA(mabn, makb, maba, noitru, ngaykcb, madv, maphong, tenmay, ngaylv, thangkt, namkt);
        }
        public DataTable GetDichVuTT_PT(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuTT_PT(ngaylv, thangkt, namkt);
        }
        public DataTable GetDichVuHANgayTruoc(string madv, string maphong, string tenmay, DateTime homtruoc, DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuHANgayTruoc(madv, maphong, tenmay, homtruoc, ngaylv, thangkt, namkt);
        }
        public DataTable GetDichVuXN(string tenmay, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return objDmBenhNhanAdapter.GetDichVuXN(tenmay, ngaylv, thangkt, namkt, ksk, theophong);
        }
        /// <summary>
        /// Adds mabn, makb, manv, ngaykcb, madt and a decimal dath ahead of the arguments of the
        /// shorter GetDichVuXN; GetLoaiXN takes dath as an int instead.
        /// </summary>
        public DataTable GetDichVuXN(string mabn, string makb, string manv, DateTime ngaykcb, string madt, decimal dath, string tenmay, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return objDmBenhNhanAdapter.GetDichVuXN(mabn, makb, manv, ngaykcb, madt, dath, tenmay, ngaylv, thangkt, namkt, ksk, theophong);
        }
        public DataTable GetDichVuMau(DateTime ngaylv, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetDichVuMau(ngaylv, thangkt, namkt);
        }
        public DataTable GetDichVuXNNgayTruoc(string tenmay, DateTime bangaytruoc, DateTime ngaylv, string thangkt, string namkt, bool ksk, int theophong)
        {
            return objDmBenhNhanAdapter.GetDichVuXNNgayTruoc(tenmay, bangaytruoc, ngaylv, thangkt, namkt, ksk, theophong);
        }
        public DataTable GetDichVuXNDaKham(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string manv)
        {
            return objDmBenhNhanAdapter.GetDichVuXNDaKham(mabn, makb, ngaykcb, thangkt, namkt, manv);
        }
        /// <summary>
        /// The seven-argument GetKetQua adds filterExpression after maloai. The six- and
        /// five-argument overloads below drop filterExpression and then maloai in turn, and each
        /// calls the adapter overload with the same arguments.
        /// </summary>
        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string maloai, string filterExpression, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetKetQua(mabn, makb, ngaykcb, maloai, filterExpression, thangkt, namkt);
        }
        public DataTable GetKetQuaXetNghiemLaoPhoiDongThap(string mabn, string makb, DateTime ngaykcb, int loai)
        {
            return objDmBenhNhanAdapter.GetKetQuaXetNghiemLaoPhoiDongThap(mabn, makb, ngaykcb, loai);
        }
        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string maloai, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetKetQua(mabn, makb, ngaykcb, maloai, thangkt, namkt);
        }
        public DataTable GetKetQua(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetKetQua(mabn, makb, ngaykcb, thangkt, namkt);
        }
        /// <summary>
        /// Takes manv third, between makb and ngaykcb, unlike GetKetQua, and the adapter receives
        /// the arguments in the order shown.
        /// </summary>
        public DataTable GetKetQuaPhieuChuan(string mabn, string makb, string manv, DateTime ngaykcb, string filterExpression, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetKetQuaPhieuChuan(mabn, makb,manv, ngaykcb, filterExpression, thangkt, namkt);
        }
        public DataTable GetLoaiXN(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, int dath, string bschidinh, string phieuchuan, string tenmay)
        {
            return objDmBenhNhanAdapter.GetLoaiXN(mabn, makb, ngaykcb, thangkt, namkt, dath, bschidinh, phieuchuan, tenmay);
        }
        public DataTable GetLoaiXN_ThucHien(string mabn, string makb, DateTime ngaykcb, string phieuchuan, string tenmay)
        {
            return objDmBenhNhanAdapter.GetLoaiXN_ThucHien(mabn, makb, ngaykcb, phieuchuan, tenmay);
        }
        /// <summary>
        /// Like the other Boolean checks below, it returns the adapter's answer directly with no
        /// fallback value, and any exception from the adapter reaches the caller.
        /// </summary>
        public Boolean DaThuTienHA(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return objDmBenhNhanAdapter.DaThuTienHA(mabn, makb, ngaychidinh, bschidinh, macls);
        }
        public Boolean CheckHAKhongThanhBHYT(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return objDmBenhNhanAdapter.CheckHAKhongThanhBHYT(mabn, makb, ngaychidinh, bschidinh, macls);
        }
        /// <summary>
        /// This three-argument form has no bschidinh or macls and calls the adapter's
        /// three-argument overload.
        /// </summary>
        public Boolean CheckHAKhongThanhBHYT(string mabn, string makb, DateTime ngaychidinh)
        {
            return objDmBenhNhanAdapter.CheckHAKhongThanhBHYT(mabn, makb, ngaychidinh);
        }
        public Boolean CheckHADichVuBHYT(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return objDmBenhNhanAdapter.CheckHADichVuBHYT(mabn, makb, ngaychidinh, bschidinh, macls);
        }
        /// <summary>
        /// Takes no macls, unlike DaThuTienHA; GetBenhNhanNoiTru and GetBenhNhanNoiTruHA follow the
        /// same split.
        /// </summary>
        public Boolean DaThuTienXN(string mabn, string makb, DateTime ngaychidinh, string bschidinh)
        {
            return objDmBenhNhanAdapter.DaThuTienXN(mabn, makb, ngaychidinh, bschidinh);
        }
        public Boolean GetBenhNhanNoiTru(string mabn, string makb, DateTime ngaychidinh, string bschidinh)
        {
            return objDmBenhNhanAdapter.GetBenhNhanNoiTru(mabn, makb, ngaychidinh, bschidinh);
        }
        public Boolean GetBenhNhanNoiTruHA(string mabn, string makb, DateTime ngaychidinh, string bschidinh, string macls)
        {
            return objDmBenhNhanAdapter.GetBenhNhanNoiTruHA(mabn, makb, ngaychidinh, bschidinh, macls);
        }
        /// <summary>
        /// loai comes first, and thanglv here is a single string rather than the thangkt and namkt
        /// pair used elsewhere.
        /// </summary>
        public DataTable GetLuotChiDinh(int loai, DateTime tungay, DateTime denngay, string thanglv)
        {
            return objDmBenhNhanAdapter.GetLuotChiDinh(loai, tungay, denngay, thanglv);
        }
        /// <summary>
        /// Has the same signature as CLS.GetTheXetNghiem, but this one calls DmBenhNhanAdapter, not
        /// DmCLSAdapter.
        /// </summary>
        public DataTable GetTheXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objDmBenhNhanAdapter.GetTheXetNghiem(tungay, denngay, thangkt, namkt);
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

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
