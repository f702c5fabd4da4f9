/*
 * Forwards catalogue reads, configuration writes and entity writes to one DmCLSAdapter, passing
 * every argument unchanged and returning the adapter's result as is. Add, Remove and Update act on
 * the DmCLS held in objDmCLS, which callers replace or edit through the cls property before
 * calling them. The Update methods that take a DataTable hand the whole table to the adapter in
 * one call. UpdateTamNgungXN and UpdateThucHienTayXN also take a second table, dtCLSGoc, together
 * with taikhoan and tenmay.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class CLS : IController
    {
        /// <summary>
        /// Each CLS instance creates its own adapter through this initializer and uses it for every
        /// call.
        /// </summary>
        protected DmCLSAdapter objDmCLSAdapter = new DmCLSAdapter();
        /// <summary>
        /// Begins as a default-constructed DmCLS, so Add, Remove or Update called before cls is set
        /// sends that default object.
        /// </summary>
        protected DmCLS objDmCLS = new DmCLS();

        public Boolean CheckDinhSuat(string macls_byt, string tencls)
        {
            return objDmCLSAdapter.CheckDinhSuat(macls_byt, tencls);
        }
        public Boolean CheckDinhSuatICD(string maicd)
        {
            return objDmCLSAdapter.CheckDinhSuatICD(maicd);
        }
        /// <summary>
        /// Returns a decimal straight from the adapter, with no rounding or default applied here.
        /// </summary>
        public decimal GetDinhMuc(string mamay)
        {
            return objDmCLSAdapter.GetDinhMuc(mamay);
        }
        public DataTable GetXetNghiemRoche()
        {
            return objDmCLSAdapter.GetXetNghiemRoche();
        }
        public void UpdateRoche(DataTable dt)
        {
            objDmCLSAdapter.UpdateRoche(dt);
        }
        public DataTable GetData()
        {
            return objDmCLSAdapter.GetData();
        }
        public Boolean CheckTeBaoTuCung()
        {
            return objDmCLSAdapter.CheckTeBaoTuCung();
        }
        public Boolean CheckTT37(string macls)
        {
            return objDmCLSAdapter.CheckTT37(macls);
        }
        public Boolean CheckDOM()
        {
            return objDmCLSAdapter.CheckDOM();
        }
        public DataTable GetCheck()
        {
            return objDmCLSAdapter.GetCheck();
        }
        public Boolean CheckCon(string macls)
        {
            return objDmCLSAdapter.CheckCon(macls);
        }
        public Boolean CheckCLSCon(string macls)
        {
            return objDmCLSAdapter.CheckCLSCon(macls);
        }
        /// <summary>
        /// Returns the adapter's int count unchanged; CheckCon and CheckCLSCon take the same macls
        /// but return a Boolean.
        /// </summary>
        public int CountXNCon(string macls)
        {
            return objDmCLSAdapter.CountXNCon(macls);
        }
        public string GetIDRoche(string macls)
        {
            return objDmCLSAdapter.GetIDRoche(macls);
        }
        public string GetMaCLS(string id_roche)
        {
            return objDmCLSAdapter.GetMaCLS(id_roche);
        }
        public Boolean CheckThucHienTay(string macls)
        {
            return objDmCLSAdapter.CheckThucHienTay(macls);
        }
        public string GetTriSoBT(string macls)
        {
            return objDmCLSAdapter.GetTriSoBT(macls);
        }
        public string GetTenCLS(string macls)
        {
            return objDmCLSAdapter.GetTenCLS(macls);
        }
        public int GetGioiTinh(string macls)
        {
            return objDmCLSAdapter.GetGioiTinh(macls);
        }
        public string GetDVT(string macls)
        {
            return objDmCLSAdapter.GetDVT(macls);
        }
        public DataTable GetMauXN()
        {
            return objDmCLSAdapter.GetMauXN();
        }
        public DataTable GetRoche_MinhDuong()
        {
            return objDmCLSAdapter.GetRoche_MinhDuong();
        }
        public Boolean CheckRoche(string macls)
        {
            return objDmCLSAdapter.CheckRoche(macls);
        }
        public DataTable GetTenRutGonXN()
        {
            return objDmCLSAdapter.GetTenRutGonXN();
        }
        /// <summary>
        /// Hands the whole DataTable to the adapter in one call. Nothing here inspects RowState or
        /// filters rows, so the adapter receives added, edited and deleted rows alike.
        /// </summary>
        public void UpdateMau(DataTable dt)
        {
            objDmCLSAdapter.UpdateMau(dt);
        }


        public void UpdateCauHinhMaMayRoche(DataTable dt)
        {
            objDmCLSAdapter.UpdateCauHinhMaMayRoche(dt);
        }
        public void UpdateCauHinhMaMayNV(DataTable dt)
        {
            objDmCLSAdapter.UpdateCauHinhMaMayNV(dt);
        }
        public void UpdateCauHinhLoaiCLSMaMay(DataTable dt)
        {
            objDmCLSAdapter.UpdateCauHinhLoaiCLSMaMay(dt);
        }
        public void UpdateCauHinhMaMayDinhMucTT15(DataTable dt)
        {
            objDmCLSAdapter.UpdateCauHinhMaMayDinhMucTT15(dt);
        }
        public void UpdateCauHinhRoche(DataTable dt)
        {
            objDmCLSAdapter.UpdateCauHinhRoche(dt);
        }
        public void UpdateTenRutGon(DataTable dt)
        {
            objDmCLSAdapter.UpdateTenRutGon(dt);
        }
        public DataTable GetXNParent()
        {
            return objDmCLSAdapter.GetXNParent();
        }
        /// <summary>
        /// tt37 is an int passed through as given; GetXetNghiemChuaCauHinh also takes it, as its
        /// last argument after maloai and filter.
        /// </summary>
        public DataTable GetCLS(string column, Object filter, int tt37)
        {
            return objDmCLSAdapter.GetCLS(column, filter, tt37);
        }
        public DataTable GetCLS_HA_CN()
        {
            return objDmCLSAdapter.GetCLS_HA_CN();
        }
        public DataTable GetCLS_HA_CN_LoaiCLSMaMay()
        {
            return objDmCLSAdapter.GetCLS_HA_CN_LoaiCLSMaMay();
        }
        /// <summary>
        /// Takes two tables, dtCLS and dtCLSGoc, and the adapter receives them in that order
        /// followed by taikhoan and tenmay. Swapping the two tables still compiles but passes them
        /// the other way round.
        /// </summary>
        public void UpdateTamNgungXN(DataTable dtCLS, DataTable dtCLSGoc, string taikhoan, string tenmay)
        {
            objDmCLSAdapter.UpdateTamNgungXN(dtCLS, dtCLSGoc, taikhoan, tenmay);
        }
        public void UpdateThucHienTayXN(DataTable dtCLS, DataTable dtCLSGoc, string taikhoan, string tenmay)
        {
            objDmCLSAdapter.UpdateThucHienTayXN(dtCLS, dtCLSGoc, taikhoan, tenmay);
        }
        public DataTable GetXNChild()
        {
            return objDmCLSAdapter.GetXNChild();
        }
        /// <summary>
        /// There are three GetDataBy overloads: filter alone, column plus filter, and column,
        /// filter and condition. Each calls the adapter overload with the same arguments.
        /// </summary>
        public DataTable GetDataBy(Object filter)
        {
            return objDmCLSAdapter.GetDataBy(filter);
        }
        public string GetMaloai(string macls)
        {
            return objDmCLSAdapter.GetMaloai(macls);
        }
        public string GetMaloaiPT_TT(string macls)
        {
            return objDmCLSAdapter.GetMaloaiPT_TT(macls);
        }
        public string GetLoaiPT_TT(string macls)
        {
            return objDmCLSAdapter.GetLoaiPT_TT(macls);
        }
        /// <summary>
        /// This is the only lookup in this group keyed by maloaipt rather than macls, and it
        /// returns a decimal.
        /// </summary>
        public decimal GetDonGiaPT_TT(string maloaipt)
        {
            return objDmCLSAdapter.GetDonGiaPT_TT(maloaipt);
        }
        public DataTable GetDataBy(string column, Object filter)
        {
            return objDmCLSAdapter.GetDataBy(column, filter);
        }
        public DataTable GetXetNghiemChuaCauHinh(string maloai, string filter, int tt37)
        {
            return objDmCLSAdapter.GetXetNghiemChuaCauHinh(maloai, filter, tt37);
        }
        public DataTable GetDataBy(string column, Object filter, string condition)
        {
            return objDmCLSAdapter.GetDataBy(column, filter, condition);
        }
        public DataTable GetTheXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objDmCLSAdapter.GetTheXetNghiem(tungay, denngay, thangkt, namkt);
        }
        /// <summary>
        /// Insert, Delete and Update below all receive the same objDmCLS field, read at the moment
        /// of the call.
        /// </summary>
        public void Add()
        {
            objDmCLSAdapter.Insert(objDmCLS);
        }
        public void Remove()
        {
            objDmCLSAdapter.Delete(objDmCLS);
        }
        public void Update()
        {
            objDmCLSAdapter.Update(objDmCLS);
        }
        public DataTable GetTamNgungXN()
        {
            return objDmCLSAdapter.GetTamNgungXN();
        }
        public DataTable GetThucHienTayXN()
        {
            return objDmCLSAdapter.GetThucHienTayXN();
        }
        public DataTable GetCauHinhMaMayHA_CN()
        {
            return objDmCLSAdapter.GetCauHinhMaMayHA_CN();
        }
        public DataTable GetCauHinhMaMayXN()
        {
            return objDmCLSAdapter.GetCauHinhMaMayXN();
        }
        /// <summary>
        /// Takes a kho string, while GetMaMayNV, GetMaMayDinhMucTT15 and GetMaMayXN take no
        /// arguments; each returns the adapter's DataTable.
        /// </summary>
        public DataTable GetMaMay(string kho)
        {
            return objDmCLSAdapter.GetMaMay(kho);
        }
        public DataTable GetMaMayNV()
        {
            return objDmCLSAdapter.GetMaMayNV();
        }
        public DataTable GetMaMayDinhMucTT15()
        {
            return objDmCLSAdapter.GetMaMayDinhMucTT15();
        }
        public DataTable GetMaMayXN()
        {
            return objDmCLSAdapter.GetMaMayXN();
        }
        public string GetTenMay(string mamay)
        {
            return objDmCLSAdapter.GetTenMay(mamay);
        }
        public string GetMaMay_Roche(string mamay_roche)
        {
            return objDmCLSAdapter.GetMaMay_Roche(mamay_roche);
        }
        public string GetMaMayCLS(string macls)
        {
            return objDmCLSAdapter.GetMaMayCLS(macls);
        }
        public string GetMaLoaiCLS(string macls)
        {
            return objDmCLSAdapter.GetMaLoaiCLS(macls);
        }
        /// <summary>
        /// This two-key lookup by manv and maloaicls returns a string, whereas the parameterless
        /// GetMaMayNV overload above returns a DataTable.
        /// </summary>
        public string GetMaMayNV(string manv, string maloaicls)
        {
            return objDmCLSAdapter.GetMaMayNV(manv, maloaicls);
        }
        public void UpdateMaMay(DataTable dt)
        {
            objDmCLSAdapter.UpdateMaMay(dt);
        }
        /// <summary>
        /// Returns the adapter's Boolean for one mamay; UpdateMaMay writes whole tables and makes
        /// no call to this check first.
        /// </summary>
        public Boolean CheckMaMay(string mamay)
        {
            return objDmCLSAdapter.CheckMaMay(mamay);
        }

        /// <summary>
        /// The getter and setter work on objDmCLS directly, so the last value set is what the write
        /// methods send; null is not blocked here.
        /// </summary>
        public DmCLS cls
        {
            get
            {
                return objDmCLS;
            }
            set
            {
                objDmCLS = value;
            }
        }
    }
}
