/*
 * Business-layer facade over PhimMacDinhAdapter that mixes parameterless calls that return nothing
 * with entity-based writes and readers. Add, Remove and Update all hand the single held
 * PhimMacDinh entity to the adapter, so the caller sets it through the phimmacdinh property before
 * writing. Readers return DataTables, a decimal or a string straight from the adapter, optionally
 * narrowed by loai.
 */
using System.Data;

namespace BLLCLS
{
    public class PhimMacDinh : IController
    {
        protected DALCLS.DataAdapter.PhimMacDinhAdapter objPhimMacDinhAdapter = new DALCLS.DataAdapter.PhimMacDinhAdapter();
        /// <summary>
        /// Shared by every Add, Remove and Update overload. Each one sends this same instance, so
        /// one entity serves a sequence of writes until the property setter replaces it.
        /// </summary>
        protected DALCLS.Entity.PhimMacDinh objPhimMacDinh = new DALCLS.Entity.PhimMacDinh();

        #region IController Members

        public void AddColumnLanChup()
        {
            objPhimMacDinhAdapter.AddColumnLanChup();
        }

        public DataTable GetData()
        {
            return objPhimMacDinhAdapter.GetData();
        }

        public DataTable GetData(string loai)
        {
            return objPhimMacDinhAdapter.GetData(loai);
        }

        public void UpdateDefaultLoai()
        {
            objPhimMacDinhAdapter.UpdateDefaultLoai();
        }

        public void CreateColumnLoai()
        {
            objPhimMacDinhAdapter.CreateColumnLoai();
        }

        public DataTable GetDataBy(object filter)
        {
            return objPhimMacDinhAdapter.GetDataBy(filter);
        }

        /// <summary>
        /// Same as GetDataBy(filter), but also forwards loai as the second argument.
        /// </summary>
        public DataTable GetDataBy(object value, string loai)
        {
            return objPhimMacDinhAdapter.GetDataBy(value,loai);
        }

        public void DoiDoRongMaPhim()
        {
            objPhimMacDinhAdapter.DoiDoRongMaPhim();
        }

        /// <summary>
        /// Returns the adapter's decimal as is; no conversion or default value is applied at this
        /// layer.
        /// </summary>
        public decimal GetLanChup(string macls, string maphim)
        {
            return objPhimMacDinhAdapter.GetLanChup(macls, maphim);
        }

        public string ArrayMaCLS(string macls)
        {
            return objPhimMacDinhAdapter.ArrayMaCLS(macls);
        }

        public void Add()
        {
            objPhimMacDinhAdapter.Insert(objPhimMacDinh);
        }

        public void Remove()
        {
            objPhimMacDinhAdapter.Delete(objPhimMacDinh);
        }

        /// <summary>
        /// Forwards taikhoan and tenmay alongside the held entity; the Update overload below does
        /// the same.
        /// </summary>
        public void Remove(string taikhoan, string tenmay)
        {
            objPhimMacDinhAdapter.Delete(objPhimMacDinh, taikhoan, tenmay);
        }

        public void DeleteNotExist()
        {
            objPhimMacDinhAdapter.DeleteNotExist();
        }

        public void Update()
        {
            objPhimMacDinhAdapter.Update(objPhimMacDinh);
        }

        public void Update(string taikhoan, string tenmay)
        {
            objPhimMacDinhAdapter.Update(objPhimMacDinh, taikhoan, tenmay);
        }

        #endregion

        #region Properties

        public DALCLS.Entity.PhimMacDinh phimmacdinh
        {
            get { return objPhimMacDinh; }
            set { objPhimMacDinh = value; }
        }

        #endregion
    }
}
