/*
 * Wraps a DmBenhLyAdapter and one current DmBenhLy entity behind the IController methods, and
 * forwards every call to the adapter with its arguments unchanged. Queries return the adapter's
 * DataTable, string or bool as is. Add, Remove, Update and both UpdateXoa overloads act on
 * whichever entity the benhly property holds at call time, so a caller sets or edits that entity
 * first and then calls the write method.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class BenhLy : IController
    {
        /// <summary>
        /// The field initializer creates this once per BenhLy instance, and every method here
        /// shares this one adapter.
        /// </summary>
        protected DmBenhLyAdapter objDmBenhLyAdapter = new DmBenhLyAdapter();
        /// <summary>
        /// Starts as a newly constructed entity, so a write call made before benhly is set sends
        /// that default object to the adapter.
        /// </summary>
        protected DmBenhLy objDmBenhLy = new DmBenhLy();

        public Boolean CheckColumnFolder()
        {
            return objDmBenhLyAdapter.CheckColumnFolder();
        }
        public void AddColumn(string colName, string type, string len)
        {
            objDmBenhLyAdapter.AddColumn(colName, type, len);
        }
        public void AlterColumn(string colName, string type, string len)
        {
            objDmBenhLyAdapter.AlterColumn(colName, type, len);
        }
        public DataTable GetData()
        {
            return objDmBenhLyAdapter.GetData();
        }
        public DataTable GetData(object value)
        {
            return objDmBenhLyAdapter.GetData(value);
        }
        public DataTable GetData(object value, string condition)
        {
            return objDmBenhLyAdapter.GetData(value, condition);
        }
        public DataTable GetData(object value, string condition, string manv)
        {
            return objDmBenhLyAdapter.GetData(value, condition, manv);
        }
        public DataTable GetDataIn(string madv, string maphong, string tenmay, Boolean flag)
        {
            return objDmBenhLyAdapter.GetDataIn(madv, maphong, tenmay, flag);
        }
        public void UpdateSTT(DataTable dt)
        {
            objDmBenhLyAdapter.UpdateSTT(dt);
        }


        /// <summary>
        /// This is the three-argument overload; the four-argument GetDataIn adds a Boolean flag,
        /// and both pass their arguments to the adapter unchanged.
        /// </summary>
        public DataTable GetDataIn(string madv, string maphong, string tenmay)
        {
            return objDmBenhLyAdapter.GetDataIn(madv, maphong, tenmay);
        }
        public DataTable GetCauHinhBenhLy(string manv)
        {
            return  objDmBenhLyAdapter.GetCauHinhBenhLy(manv);
        }
        public void UpdateCauHinh(DataTable dt, string manv)
        {
            objDmBenhLyAdapter.UpdateCauHinh(dt,manv);
        }
        public DataTable GetDataBy(object filter)
        {
            return objDmBenhLyAdapter.GetDataBy(filter);
        }
        public string GetMaxBy(Object value)
        {
            return objDmBenhLyAdapter.GetMaxBy(value);
        }
        public bool Exists(string mabl)
        {
            return objDmBenhLyAdapter.Exists(mabl);
        }
        public bool MaCLS(string macls)
        {
            return objDmBenhLyAdapter.MaCLS(macls);
        }
        public string ArrayMaCLS(string maloai, string macls)
        {
            return objDmBenhLyAdapter.ArrayMaCLS(maloai, macls);
        }
        public void Add()
        {
            objDmBenhLyAdapter.Insert(objDmBenhLy);
        }

        public void Remove()
        {
            objDmBenhLyAdapter.Delete(objDmBenhLy);
        }

        public void UpdateXoa()
        {
            objDmBenhLyAdapter.UpdateXoa(objDmBenhLy);
        }
        /// <summary>
        /// Works like UpdateXoa() but also hands taikhoan and tenmay to the adapter together with
        /// the current entity.
        /// </summary>
        public void UpdateXoa(string taikhoan, string tenmay)
        {
            objDmBenhLyAdapter.UpdateXoa(objDmBenhLy, taikhoan, tenmay);
        }
        public void Update()
        {
            objDmBenhLyAdapter.Update(objDmBenhLy);
        }
        public void Update(string taikhoan, string tenmay)
        {
            objDmBenhLyAdapter.Update(objDmBenhLy, taikhoan, tenmay);
        }
        /// <summary>
        /// The setter replaces the held entity, and the write methods read this field at call time,
        /// so the entity they send is whatever was set last; null is not rejected here.
        /// </summary>
        public DmBenhLy benhly
        {
            get { return objDmBenhLy; }
            set { objDmBenhLy = value; }
        }
    }
}
