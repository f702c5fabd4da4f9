/*
 * Wraps one DmLoaiCLSAdapter for DmLoaiCLS records. The loaicls property holds the record that
 * Add, Remove and Update write. Every other method forwards its arguments and returns the
 * adapter's result unchanged; these cover table reads, single-value lookups, bulk table updates
 * and the parameterless Create and Update calls. Because one held record is shared by all writes,
 * callers set loaicls before each Add, Remove or Update.
 */
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter ;
using System.Data;
namespace BLLCLS
{
    public class LoaiCLS : IController 
    {
        protected DmLoaiCLSAdapter objDmLoaiCLSAdapter = new DmLoaiCLSAdapter();
        protected DmLoaiCLS objDmLoaiCLS = new DmLoaiCLS();
        #region IController Members

        public global::System.Data.DataTable GetData()
        {
            return objDmLoaiCLSAdapter.GetData();
        }

        /// <summary>
        /// Passes madv, maphong and tenmay in that order. All three are strings, so swapped
        /// arguments are not caught at compile time.
        /// </summary>
        public DataTable GetDataIn(string madv, string maphong, string tenmay)
        {
            return objDmLoaiCLSAdapter.GetDataIn(madv, maphong, tenmay);
        }

        public DataTable GetDataBy(object filter)
        {
            return objDmLoaiCLSAdapter.GetDataBy(filter);
        }

        /// <summary>
        /// CreateMRI, CreateDC and CreateST take no arguments and return nothing. Each one calls
        /// the adapter method of the same name.
        /// </summary>
        public void CreateMRI()
        {
            objDmLoaiCLSAdapter.CreateMRI();
        }

        public void CreateDC()
        {
            objDmLoaiCLSAdapter.CreateDC();
        }

        public void CreateST()
        {
            objDmLoaiCLSAdapter.CreateST();
        }

        public string GetTenLoaiCLS(object filter)
        {
            return objDmLoaiCLSAdapter.GetTenLoaiCLS(filter);
        }

        public string GetLoaiMauBanDau(string maloai)
        {
            return objDmLoaiCLSAdapter.GetLoaiMauBanDau(maloai);
        }

        /// <summary>
        /// Column, dieukien and value go to the adapter unchanged, and the adapter's string is
        /// returned as is.
        /// </summary>
        public string GetValueColumn(string column, string dieukien, string value)
        {
            return objDmLoaiCLSAdapter.GetValueColumn(column, dieukien, value);
        }

        /// <summary>
        /// This overload also takes a column name. The single-argument GetDataBy(object) remains
        /// the IController member.
        /// </summary>
        public DataTable GetDataBy(string column, object filter)
        {
            return objDmLoaiCLSAdapter.GetDataBy(column, filter);
        }

        /// <summary>
        /// Sends the whole table to the adapter in one call. The rows are not checked here.
        /// </summary>
        public void UpdateTenPhieuKetQua(DataTable dt)
        {
            objDmLoaiCLSAdapter.UpdateTenPhieuKetQua(dt);
        }

        public DataTable GetKhoCLS()
        {
            return objDmLoaiCLSAdapter.GetKhoCLS(); 
        }

        public DmLoaiCLS loaicls
        {
            set { objDmLoaiCLS = value; }
            get { return objDmLoaiCLS; }
        }
        public void Add()
        {
            objDmLoaiCLSAdapter.Insert(objDmLoaiCLS);
        }

        public void Remove()
        {
            objDmLoaiCLSAdapter.Delete(objDmLoaiCLS);
        }

        public void Update()
        {
            objDmLoaiCLSAdapter.Update(objDmLoaiCLS);
        }
        #endregion

        /// <summary>
        /// This adapter call takes no arguments and reads nothing from loaicls. The same is true of
        /// Update_DienGiai_Loai_CN below.
        /// </summary>
        public void UpdateKho_DT_DN()
        {
            objDmLoaiCLSAdapter.UpdateKho_DT_DN();
        }

        public void Update_DienGiai_Loai_CN()
        {
            objDmLoaiCLSAdapter.Update_DienGiai_Loai_CN();
        }

        public DataTable GetDataKhoHA_CN()
        {
            return objDmLoaiCLSAdapter.GetDataKhoHA_CN();
        }
    }
}
