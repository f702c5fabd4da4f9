/*
 * Exposes a business-layer facade over PsKhamHAAdapter. Every method that does not throw passes
 * its arguments unchanged to one adapter call and returns that call's result, with no checks,
 * conversions or caching. Each instance owns one adapter and one entity, both created by field
 * initializers. The entity is the shared state: callers fill it through the pskhamha property,
 * then call Add or Update, which hand it to the adapter's Insert or Update along with any extra
 * tables and values. Remove() and GetDataBy throw, so deletes go through the two-argument Remove.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Implements IController purely by delegation. No method here catches anything, so results on
    /// empty input, nulls or failed queries are whatever PsKhamHAAdapter produces, and its
    /// exceptions reach the caller unwrapped.
    /// </summary>
    public class PsKhamHA : IController
    {
        /// <summary>
        /// Takes a single working date, and any time-of-day part of ngaylv is passed on as is, so
        /// trimming it to the date is left to the caller or the adapter.
        /// </summary>
        public DataTable GetDanhSachTraKetQuaSieuAm(DateTime ngaylv)
        {
            return objPsKhamHAAdapter.GetDanhSachTraKetQuaSieuAm(ngaylv);
        }
        /// <summary>
        /// Returns the adapter's table rather than a bool, so callers decide from its rows. The key
        /// is the four values mabn, makb, macls and ngaykcb, in the order most methods in this
        /// class use.
        /// </summary>
        public DataTable CheckDaNhanKetQuaSieuAm(string mabn,string makb,string macls,DateTime ngaykcb)
        {
            return objPsKhamHAAdapter.CheckDaNhanKetQuaSieuAm(mabn,makb,macls,ngaykcb);
        }
        /// <summary>
        /// Returns the DateTime produced by the adapter. taikhoan is the only value sent beyond the
        /// four-part key.
        /// </summary>
        public DateTime UpdateXacNhanTraKetQuaSieuAm(string mabn, string makb, string macls, DateTime ngaykcb, string taikhoan)
        {
            return objPsKhamHAAdapter.UpdateXacNhanTraKetQuaSieuAm(mabn, makb, macls, ngaykcb,taikhoan);
        }
        /// <summary>
        /// No check is made that tungay comes before denngay, and the pair reaches the adapter in
        /// the order given.
        /// </summary>
        public DataTable GetDanhSachThongKeThoiGianSieuAm(DateTime tungay, DateTime denngay)
        {
            return objPsKhamHAAdapter.GetDanhSachThongKeThoiGianSieuAm(tungay, denngay);
        }
        public DataTable GetDataRTF()
        {
            return objPsKhamHAAdapter.GetDataRTF();
        }
        /// <summary>
        /// Takes no input and returns nothing, so what it resets is decided entirely by the
        /// adapter. PsKhamXN has a same-named method that calls its own adapter.
        /// </summary>
        public void ResetThangKT()
        {
            objPsKhamHAAdapter.ResetThangKT();
        }
        public DataTable GetMotaText(DateTime tungay, DateTime denngay)
        {
            return objPsKhamHAAdapter.GetMotaText(tungay, denngay);
        }
        /// <summary>
        /// Returns nothing, so a caller learns of a failed write only through an exception from the
        /// adapter.
        /// </summary>
        public void UpdateMota_Text(string mabn, string makb, string macls, DateTime ngaykcb, string mota_text)
        {
            objPsKhamHAAdapter.UpdateMota_Text(mabn,makb,macls,ngaykcb,mota_text);
        }
        /// <summary>
        /// Returns a single decimal, while GetDanhSachDinhMucMayBHYT below takes the same mamay and
        /// ngaycd and returns a table.
        /// </summary>
        public decimal GetDinhMucMayBHYT(string mamay, DateTime ngaycd)
        {
            return objPsKhamHAAdapter.GetDinhMucMayBHYT(mamay, ngaycd);
        }
        public DataTable GetDanhSachDinhMucMayBHYT(string mamay, DateTime ngaycd)
        {
            return objPsKhamHAAdapter.GetDanhSachDinhMucMayBHYT(mamay, ngaycd);
        }
        /// <summary>
        /// Hands the whole table to the adapter in one call, and which rows get written is decided
        /// there, not here.
        /// </summary>
        public void UpdateRTF(DataTable dtRTF)
        {
            objPsKhamHAAdapter.UpdateRTF(dtRTF);
        }
        /// <summary>
        /// First of two AlterColumn overloads and takes no arguments. The one further down passes a
        /// column name, type and length straight through.
        /// </summary>
        public void AlterColumn()
        {
            objPsKhamHAAdapter.AlterColumn();
        }
        public bool CheckTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objPsKhamHAAdapter.CheckTH(mabn, makb, macls, ngaykcb);
        }
        public string GetTenMayTH(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objPsKhamHAAdapter.GetTenMayTH(mabn, makb, macls, ngaykcb);
        }
        public bool CheckLaySo(string mabn, string makb, string macls, DateTime ngaykcb, int layso)
        {
            return objPsKhamHAAdapter.CheckLaySo(mabn, makb, macls, ngaykcb, layso);
        }
        /// <summary>
        /// Returns a bool and does nothing else. Whether AddColumnKetLuanPlaintext runs after it is
        /// left to the caller.
        /// </summary>
        public bool CheckKetLuanPlaintext()
        {
            return objPsKhamHAAdapter.CheckKetLuanPlaintext();
        }
        public void AddColumnKetLuanPlaintext()
        {
            objPsKhamHAAdapter.AddColumnKetLuanPlaintext();
        }
        public void AddColumnLanChup()
        {
            objPsKhamHAAdapter.AddColumnLanChup();
        }
        public void ALTERColumnMaPhim()
        {
            objPsKhamHAAdapter.ALTERColumnMaPhim();
        }
        /// <summary>
        /// type and len are strings handed on unchanged, and len is not parsed or range-checked
        /// here.
        /// </summary>
        public void AddColumn(string colName, string type, string len)
        {
            objPsKhamHAAdapter.AddColumn(colName, type, len);
        }
        public void AlterColumn(string colName, string type, string len)
        {
            objPsKhamHAAdapter.AlterColumn( colName, type, len);
        }
        public void UpdateNgayKCB()
        {
            objPsKhamHAAdapter.UpdateNgayKCB();
        }
        public DataTable GetData()
        {
            return objPsKhamHAAdapter.GetData();
        }
        /// <summary>
        /// The argument order here is mabn, makb, ngaykcb, macls, which differs from the mabn,
        /// makb, macls, ngaykcb order of the methods above. Since three of these are strings,
        /// swapping them still compiles.
        /// </summary>
        public DataTable GetNgayCD(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return objPsKhamHAAdapter.GetNgayCD(mabn, makb, ngaykcb, macls);
        }
        /// <summary>
        /// Takes an untyped object key and returns raw bytes from the adapter. PsKhamXN.GetChuKy
        /// has the same shape over its own adapter.
        /// </summary>
        public byte[] GetChuKy(object value)
        {
            return objPsKhamHAAdapter.GetChuKy(value);
        }
        /// <summary>
        /// This overload takes an object array whose length and element order are interpreted by
        /// the adapter, not checked here.
        /// </summary>
        public DataTable GetBenhNhan(object[] value)
        {
            return this.objPsKhamHAAdapter.GetBenhNhan(value);
        }
        /// <summary>
        /// This typed overload uses the order mabn, makb, ngaychidinh, macls, again unlike the
        /// four-part key order used earlier in the class.
        /// </summary>
        public DataTable GetBenhNhan(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            return this.objPsKhamHAAdapter.GetBenhNhan(mabn, makb, ngaychidinh, macls);
        }
        public DataTable GetPhimCLS(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhimCLS(tungay, denngay, thangkt, namkt, loai);
        }
        /// <summary>
        /// Methods ending in 4 take the same parameters as their unsuffixed partners but call a
        /// separately named adapter method. This class never chooses between the two; the caller
        /// does.
        /// </summary>
        public DataTable GetPhimCLS4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhimCLS4(tungay, denngay, thangkt, namkt, loai);
        }
        public DataTable GetPhimBenhNhan(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhimBenhNhan(tungay, denngay, thangkt, namkt, loai);
        }
        public DataTable GetPhimBenhNhan4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhimBenhNhan4(tungay, denngay, thangkt, namkt, loai);
        }
        /// <summary>
        /// Forwards all twelve arguments in the same order. ngaykcb and ngaycd are both DateTime,
        /// so the compiler cannot catch them being swapped.
        /// </summary>
        public void HuyKetQua(string mabn, string makb, string macls, string tencls, string taikhoan, string tenmay, string benhnhan, DateTime ngaykcb, DateTime ngaycd, string pathImageServer,string thangkt,string namkt)
        {
            this.objPsKhamHAAdapter.HuyKetQua(mabn, makb, macls, tencls, taikhoan, tenmay, benhnhan, ngaykcb, ngaycd, pathImageServer,thangkt,namkt);
        }
        public DataTable GetBenhNhanHuyKetQua(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return this.objPsKhamHAAdapter.GetBenhNhanHuyKetQua(ngaylv, madv, maphong, tenmay);
        }
        public DataTable GetBenhNhanHuyKetQuaSangLoc(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return this.objPsKhamHAAdapter.GetBenhNhanHuyKetQuaSangLoc(ngaylv, madv, maphong, tenmay);
        }
        public DataTable GetBenhNhanHuyKetQua4(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return this.objPsKhamHAAdapter.GetBenhNhanHuyKetQua4(ngaylv, madv, maphong, tenmay);
        }
        /// <summary>
        /// dakhoa is a decimal here, while PsKhamXN.UpdateDaKhoa takes an int, and this layer does
        /// not restrict the value to any range.
        /// </summary>
        public void SetDaKhoa(string mabn, string makb, string macls, string thangkt, string namkt, DateTime ngaykcb, decimal dakhoa)
        {
            this.objPsKhamHAAdapter.SetDaKhoa(mabn, makb, macls, thangkt, namkt, ngaykcb, dakhoa);
        }
        public DataTable GetLuotBatThuong(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return this.objPsKhamHAAdapter.GetLuotBatThuong(thangkt, namkt, tungay, denngay);
        }
        public DataTable GetLuotBatThuong4(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return this.objPsKhamHAAdapter.GetLuotBatThuong4(thangkt, namkt, tungay, denngay);
        }
        public DataTable GetPhim(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhim(tungay, denngay, thangkt, namkt, loai);
        }
        public DataTable GetPhim4(DateTime tungay, DateTime denngay, string thangkt, string namkt, string loai)
        {
            return this.objPsKhamHAAdapter.GetPhim4(tungay, denngay, thangkt, namkt, loai);
        }
        public DataTable GetCLSDaKhoa(string tenmay, string madv, string maphong, string thangkt, string namkt, DateTime ngaylv)
        {
            return this.objPsKhamHAAdapter.GetCLSDaKhoa(tenmay, madv, maphong, thangkt, namkt, ngaylv);
        }
        /// <summary>
        /// loai is an int filter passed on unchanged. The _SangLoc variant drops taikhoan, and the
        /// 4 variant drops both taikhoan and madv.
        /// </summary>
        public DataTable GetLuotChanDoanBS(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string taikhoan, string madv)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanBS(tungay, denngay, loai, thangkt, namkt, taikhoan, madv);
        }
        public DataTable GetLuotChanDoanBS_SangLoc(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanBS_SangLoc(tungay, denngay, loai, thangkt, namkt, madv);
        }
        public DataTable GetLuotChanDoanBS4(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanBS4(tungay, denngay, loai, thangkt, namkt);
        }
        public DataTable GetLuotChanDoanCLS(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string taikhoan, string madv)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanCLS(tungay, denngay, loai, thangkt, namkt, taikhoan, madv);
        }
        /// <summary>
        /// This is the only method here that returns a DataSet, so the adapter can return several
        /// tables in one call.
        /// </summary>
        public DataSet GetDanhSachSuDungThuocVTYT(DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objPsKhamHAAdapter.GetDanhSachSuDungThuocVTYT(tungay, denngay, thangkt, namkt);
        }
        public DataTable GetLuotChanDoanCLS_SangLoc(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt, string madv)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanCLS_SangLoc(tungay, denngay, loai, thangkt, namkt, madv);
        }
        public DataTable GetLuotChanDoanCLS4(DateTime tungay, DateTime denngay, int loai, string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetLuotChanDoanCLS4(tungay, denngay, loai, thangkt, namkt);
        }
        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetBacSiThucHien(thangkt, namkt);
        }
        public DataTable GetBacSiThucHien4(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetBacSiThucHien4(thangkt, namkt);
        }
        public DataTable GetKhoaChiDinh(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetKhoaChiDinh(thangkt, namkt);
        }
        public DataTable GetKhoaChiDinh4(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetKhoaChiDinh4(thangkt, namkt);
        }
        public DataTable GetDanhSachBatThuong(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetDanhSachBatThuong(thangkt, namkt);
        }
        public DataTable GetDanhSachBatThuong4(string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetDanhSachBatThuong4(thangkt, namkt);
        }
        /// <summary>
        /// This overload adds a tungay/denngay range to the thangkt/namkt pair taken by the version
        /// above.
        /// </summary>
        public DataTable GetDanhSachBatThuong(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return this.objPsKhamHAAdapter.GetDanhSachBatThuong(thangkt, namkt, tungay, denngay);
        }
        public DataTable GetDanhSachBatThuong4(string thangkt, string namkt, DateTime tungay, DateTime denngay)
        {
            return this.objPsKhamHAAdapter.GetDanhSachBatThuong4(thangkt, namkt, tungay, denngay);
        }

        #region IController Members

        /// <summary>
        /// Inserts whatever objPsKhamHA holds. Set pskhamha first, or the empty entity created at
        /// construction is what gets inserted.
        /// </summary>
        public void Add()
        {
            this.objPsKhamHAAdapter.Insert(this.objPsKhamHA);
        }
        /// <summary>
        /// Sends the same held entity plus the extra tables and settings, and returns the adapter's
        /// int unchanged. Because dtThoiGian is passed by ref, any table the adapter assigns to it
        /// replaces the caller's reference when the call returns.
        /// </summary>
        public int Add(DataTable dtMoTa,string taikhoan, string tenmay, string madv,bool sudungkho,DateTime ngaylv, DataTable dtEkip,byte[] hinhmau, string manv_traketqua, ref DataTable dtThoiGian)
        {
            return this.objPsKhamHAAdapter.Insert(this.objPsKhamHA, dtMoTa,taikhoan, tenmay, madv, sudungkho, ngaylv, dtEkip,hinhmau, manv_traketqua, ref dtThoiGian);
        }
        /// <summary>
        /// Deletes by a column/value pair, both typed object, rather than by the held entity.
        /// </summary>
        public void Remove(object paraColumn, object paraValue)
        {
            this.objPsKhamHAAdapter.Delete(paraColumn, paraValue);
        }

        /// <summary>
        /// Writes the held entity back through the adapter and, like Add, relies on pskhamha having
        /// been set.
        /// </summary>
        public void Update()
        {
            this.objPsKhamHAAdapter.Update(this.objPsKhamHA);
        }
        /// <summary>
        /// Old and new values (mablOld, maphimOld and soluongOld against maphimNew and soluongNew)
        /// are passed side by side, and no comparison happens here. dtThoiGian follows the same
        /// by-ref rule as in Add.
        /// </summary>
        public int Update(DataTable dtMoTa, string mablOld, bool sudungkhoxq, string maphimOld, decimal soluongOld, string maphimNew, decimal soluongNew, byte[] hinhmau, string tenmay, string manv_traketqua, string maloai, ref DataTable dtThoiGian)
        {
            return this.objPsKhamHAAdapter.Update(this.objPsKhamHA,dtMoTa, mablOld, sudungkhoxq, maphimOld, soluongOld, maphimNew, soluongNew,hinhmau, tenmay, manv_traketqua, maloai, ref dtThoiGian);
        }
        /// <summary>
        /// Queries by ngaykcb plus the thangkt/namkt strings and does not use the held entity.
        /// </summary>
        public DataTable GetDanhSachSMS(DateTime ngaykcb, string thangkt, string namkt)
        {
            return this.objPsKhamHAAdapter.GetDanhSachSMS(ngaykcb, thangkt, namkt);
        }

        /// <summary>
        /// Gives callers the entity that Add and Update act on. The setter stores the given value
        /// without any validation.
        /// </summary>
        public DALCLS.Entity.PsKhamHA pskhamha
        {
            get
            {
                return objPsKhamHA;
            }
            set
            {
                objPsKhamHA = value;
            }
        }

        /// <summary>
        /// Throws a plain Exception on every call; use Remove(paraColumn, paraValue) to delete.
        /// </summary>
        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call. GetData above is the query that returns a table.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region Members
        /// <summary>
        /// Created once per controller instance and never reassigned in this class. Being
        /// protected, it is the same adapter a derived class would reach.
        /// </summary>
        protected PsKhamHAAdapter objPsKhamHAAdapter = new PsKhamHAAdapter();
        /// <summary>
        /// Starts as a new entity, so Add and Update have a value to pass even before pskhamha is
        /// set.
        /// </summary>
        protected DALCLS.Entity.PsKhamHA objPsKhamHA = new DALCLS.Entity.PsKhamHA();
        #endregion
    }
}
