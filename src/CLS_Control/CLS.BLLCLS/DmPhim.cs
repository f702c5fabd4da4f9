/*
 * Wraps a DmPhimAdapter. The phim property holds the current DALCLS.Entity.DmPhim record, and Add,
 * Remove and Update each pass that one record to the adapter. GetData and GetDataBy return the
 * adapter's tables unchanged. Setting phim before a write decides which record is written.
 */
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;
using System.Data;
namespace BLLCLS
{
    public class DmPhim:IController 
    {
        protected DmPhimAdapter objDmPhimAdapter = new DmPhimAdapter();
        /// <summary>
        /// The full name is needed because inside this class the bare name DmPhim means the class
        /// itself.
        /// </summary>
        protected DALCLS.Entity.DmPhim objDmPhim = new DALCLS.Entity.DmPhim();
        #region IController Members
        public DALCLS.Entity.DmPhim phim
        {
            set { objDmPhim = value; }
            get { return objDmPhim; }
        }
        public DataTable GetData()
        {
            return objDmPhimAdapter.GetData();
        }
        /// <summary>
        /// The filter object is passed through untyped, so what it may hold is decided by the
        /// adapter.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objDmPhimAdapter.GetDataBy(filter);
        }

        public void Add()
        {
            objDmPhimAdapter.Insert(objDmPhim);
        }

        public void Remove()
        {
            objDmPhimAdapter.Delete(objDmPhim);
        }

        public void Update()
        {
            objDmPhimAdapter.Update(objDmPhim);
        }
        #endregion
    }
}
