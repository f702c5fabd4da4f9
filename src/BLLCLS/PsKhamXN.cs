/*
 * Forwards calls to PsKhamXNAdapter, passing arguments through unchanged and returning the
 * adapter's result with no checks or caching in between. One adapter and one entity are created
 * per instance. The entity is exposed through pskhamxn and used by the Add and Update overloads
 * that take a DataTable. The parameterless IController members Add, Remove, Update, GetData and
 * GetDataBy all throw, so callers must use the overloads that take explicit arguments.
 */
using System;
using System.Collections;
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Exceptions from the adapter pass straight through, as no method here catches anything.
    /// </summary>
    public class PsKhamXN : IController
    {
        public bool CheckTH(string mabn, string makb, DateTime ngaykcb, string tenmay)
        {
            return this.objPsKhamXNAdapter.CheckTH(mabn, makb, ngaykcb, tenmay);
        }
        public void ResetThangKT()
        {
            objPsKhamXNAdapter.ResetThangKT();
        }
        public bool CheckKhoa(string mabn, string makb, DateTime ngaykcb)
        {
            return this.objPsKhamXNAdapter.CheckKhoa(mabn, makb, ngaykcb);
        }
        /// <summary>
        /// This CheckKhoa overload adds manv and bschidinh, the same pair UpdateDaKhoa takes, ahead
        /// of ngaykcb.
        /// </summary>
        public bool CheckKhoa(string mabn, string makb,string manv,string bschidinh, DateTime ngaykcb)
        {
            return this.objPsKhamXNAdapter.CheckKhoa(mabn, makb, manv, bschidinh, ngaykcb);
        }
        /// <summary>
        /// This CheckTH overload adds arrMaCLS, which is a single string, forwarded as given.
        /// </summary>
        public bool CheckTH(string mabn, string makb, DateTime ngaykcb, string tenmay, string arrMaCLS)
        {
            return this.objPsKhamXNAdapter.CheckTH(mabn, makb, ngaykcb, tenmay, arrMaCLS);
        }
        /// <summary>
        /// dakhoa is an int here. taikhoan, tenmay and benhnhan travel with the update and are not
        /// inspected in this layer.
        /// </summary>
        public void UpdateDaKhoa(string mabn, string makb, string manv, string bschidinh, DateTime ngaykcb, int dakhoa, string taikhoan, string tenmay, string benhnhan)
        {
            this.objPsKhamXNAdapter.UpdateDaKhoa(mabn, makb, manv, bschidinh, ngaykcb, dakhoa,taikhoan, tenmay, benhnhan);
        }
        public DataTable GetDaKhoa(DateTime tungay, DateTime denngay)
        {
            return this.objPsKhamXNAdapter.GetDaKhoa(tungay, denngay);
        }
        /// <summary>
        /// laymau is an int forwarded unchanged, and the overload below adds the arrMaCLS string
        /// just as CheckTH does.
        /// </summary>
        public bool CheckLayMau(string mabn, string makb, DateTime ngaykcb, int laymau, string tenmay)
        {
            return this.objPsKhamXNAdapter.CheckLayMau(mabn, makb, ngaykcb, laymau, tenmay);
        }
        public bool CheckLayMau(string mabn, string makb, DateTime ngaykcb, int laymau, string tenmay, string arrMaCLS)
        {
            return this.objPsKhamXNAdapter.CheckLayMau(mabn, makb, ngaykcb, laymau, tenmay, arrMaCLS);
        }
        /// <summary>
        /// Returns a non-nullable DateTime, so whatever the adapter returns when nothing matches is
        /// what the caller gets.
        /// </summary>
        public DateTime GetNgayXN(string mabn, string makb, DateTime ngaykcb)
        {
            return this.objPsKhamXNAdapter.GetNgayXN(mabn, makb, ngaykcb);
        }
        /// <summary>
        /// Returns one DataRow. The three GetXetNghiem overloads differ in key: with nvthuchien,
        /// without it, and by macls with no thangkt/namkt.
        /// </summary>
        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string bschidinh, string nvthuchien)
        {
            return this.objPsKhamXNAdapter.GetXetNghiem(mabn, makb, ngaykcb, thangkt, namkt, bschidinh, nvthuchien);
        }
        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt, string bschidinh)
        {
            return this.objPsKhamXNAdapter.GetXetNghiem(mabn, makb, ngaykcb, thangkt, namkt, bschidinh);
        }
        /// <summary>
        /// This is the only method here returning a Hashtable. Its keys are set by the adapter, and
        /// callers must cast values from object themselves.
        /// </summary>
        public Hashtable GetThongTinChiDinhKhiMau(string mabn, string makb, string maba, int bant, DateTime ngaykcb)
        {
            return this.objPsKhamXNAdapter.GetThongTinChiDinhKhiMau(mabn, makb, maba, bant, ngaykcb);
        }
        public DataRow GetXetNghiem_KetQuaTam(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return this.objPsKhamXNAdapter.GetXetNghiem_KetQuaTam(mabn, makb, ngaykcb, thangkt, namkt);
        }
        public DataRow GetXetNghiem(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return this.objPsKhamXNAdapter.GetXetNghiem(mabn, makb, ngaykcb, macls);
        }
        public byte[] GetChuKy(object value)
        {
            return this.objPsKhamXNAdapter.GetChuKy(value);
        }
        /// <summary>
        /// Inserts the held entity together with dtDichVu, madt and soid, so set pskhamxn before
        /// calling.
        /// </summary>
        public void Add(DataTable dtDichVu, string madt, string soid)
        {
            this.objPsKhamXNAdapter.Insert(this.objPsKhamXN,dtDichVu, madt, soid);
        }
        public bool CheckKetQua(string mabn, string makb, DateTime ngaykcb, string bschidinh)
        {
            return objPsKhamXNAdapter.CheckKetQua(mabn, makb, ngaykcb, bschidinh);
        }
        /// <summary>
        /// ngaykcb and ngayxn are separate DateTime arguments, so a swap would compile silently. dt
        /// and loai are passed unchanged alongside the key.
        /// </summary>
        public void HuyKetQua(string mabn,string makb,string manv, string taikhoan, string tenmay, string benhnhan,DateTime ngaykcb,DateTime ngayxn,DataTable dt,int loai)
        {
            objPsKhamXNAdapter.HuyKetQua(mabn,makb,manv, taikhoan, tenmay, benhnhan,ngaykcb,ngayxn, dt,loai);
        }
        public DataTable GetBacSiThucHien(string thangkt, string namkt)
        {
            return objPsKhamXNAdapter.GetBacSiThucHien(thangkt, namkt);
        }
        /// <summary>
        /// Updates the held entity with dtDichVu and ngaylv, using whatever pskhamxn currently
        /// holds.
        /// </summary>
        public void Update(DataTable dtDichVu, DateTime ngaylv)
        {
            this.objPsKhamXNAdapter.Update(this.objPsKhamXN,dtDichVu, ngaylv);
        }
        public void UpdateStruct()
        {
            objPsKhamXNAdapter.UpdateStruct();
        }
        /// <summary>
        /// width is an int here, while PsKhamHA.AddColumn and AlterColumn take the length as a
        /// string.
        /// </summary>
        public void Alter(string columnName, string type, int width)
        {
            objPsKhamXNAdapter.Alter(columnName, type, width);
        }
        public DataTable GetChiTietXetNghiem(DateTime tungay,DateTime denngay,string thangkt,string namkt,string macls,int loai,string madv)
        {
            return objPsKhamXNAdapter.GetChiTietXetNghiem(tungay,denngay,thangkt,namkt,macls,loai,madv);
        }
        /// <summary>
        /// khonggia is an int passed on unchanged with no range check.
        /// </summary>
        public DataTable GetLuotXetNghiemCT(DateTime tungay,DateTime denngay,string thangkt,string namkt,int loai,string madv, int khonggia)
        {
            return objPsKhamXNAdapter.GetLuotXetNghiemCT(tungay,denngay,thangkt,namkt,loai,madv, khonggia);
        }
        public DataTable GetLuotBacSiXetNghiem(DateTime tungay, DateTime denngay, string thangkt, string namkt, int loai)
        {
            return objPsKhamXNAdapter.GetLuotBacSiXetNghiem(tungay,denngay,thangkt,namkt,loai);
        }
        public DataTable GetLuotXetNghiemTheoKhoa(DateTime tungay,DateTime denngay,string thangkt,string namkt,int loai)
        {
            return objPsKhamXNAdapter.GetLuotXetNghiemTheoKhoa(tungay,denngay,thangkt,namkt,loai);
        }
        public DataTable GetLuotXetNghiemTH(DateTime tungay,DateTime denngay,string thangkt,string namkt,int loai,string madv)
        {
            return objPsKhamXNAdapter.GetLuotXetNghiemTH(tungay,denngay,thangkt,namkt,loai,madv);
        }
        public string GetBacSiXN(string mabn, string makb, DateTime ngaykcb,string manv)
        {
            return this.objPsKhamXNAdapter.GetBacSiXN(mabn, makb, ngaykcb,manv);
        }
        public bool Exists(string mabn, string makb, string manv, DateTime ngaykcb)
        {
            return this.objPsKhamXNAdapter.Exists(mabn, makb, manv, ngaykcb);
        }
        public bool DaKham(string mabn, string makb, DateTime ngaykcb, string thangkt, string namkt)
        {
            return objPsKhamXNAdapter.DaKham(mabn, makb, ngaykcb,thangkt,namkt);
        }
        /// <summary>
        /// The two GetDaKham overloads differ in key: this one takes ngaylv with thangkt and namkt,
        /// the other takes ngaylv alone.
        /// </summary>
        public DataTable GetDaKham(DateTime ngaylv,string thangkt,string namkt)
        {
            return objPsKhamXNAdapter.GetDaKham(ngaylv,thangkt,namkt);
        }
        public DataTable GetDaKham(DateTime ngaylv)
        {
            return objPsKhamXNAdapter.GetDaKham(ngaylv);
        }

        #region IController Members

        public DALCLS.Entity.PsKhamXN pskhamxn
        {
            get
            {
                return objPsKhamXN;
            }
            set
            {
                objPsKhamXN = value;
            }
        }
        public DataTable GetTienSu(string mabn)
        {
            return objPsKhamXNAdapter.GetTienSu(mabn);
        }
        /// <summary>
        /// Throws on every call; use Add(dtDichVu, madt, soid).
        /// </summary>
        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call; Update(dtDichVu, ngaylv) is the working update.
        /// </summary>
        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Throws on every call, so this class has no parameterless query.
        /// </summary>
        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
        #region Members
        /// <summary>
        /// One adapter per controller, created at construction and shared by every method.
        /// </summary>
        protected PsKhamXNAdapter objPsKhamXNAdapter = new PsKhamXNAdapter();
        /// <summary>
        /// Holds a default entity until pskhamxn is set, and the Add and Update overloads read it.
        /// </summary>
        protected DALCLS.Entity.PsKhamXN objPsKhamXN = new DALCLS.Entity.PsKhamXN();
        #endregion
    }
}
