/*
 * Forwards reads and writes to one DmDanhGiaAdapter. Add, Remove and Update each send whichever
 * DmDanhGia the danhgia property holds when called, starting from a default-constructed one.
 */
using System.Data;
using DALCLS;
using DALCLS.Entity;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class DanhGia : IController
    {
        protected DmDanhGiaAdapter objDmDanhGiaAdapter = new DmDanhGiaAdapter();
        protected DmDanhGia objDmDanhGia = new DmDanhGia();

        public DataTable GetData()
        {
            return objDmDanhGiaAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            return objDmDanhGiaAdapter.GetDataBy(filter);
        }
        public void Add()
        {
            objDmDanhGiaAdapter.Insert(objDmDanhGia);
        }

        public void Remove()
        {
            objDmDanhGiaAdapter.Delete(objDmDanhGia);
        }

        public void Update()
        {
            objDmDanhGiaAdapter.Update(objDmDanhGia);
        }
        /// <summary>
        /// Replacing the entity here changes the target of the next Add, Remove or Update, and the
        /// new value is not checked.
        /// </summary>
        public DmDanhGia danhgia
        {
            get { return objDmDanhGia; }
            set { objDmDanhGia = value; }
        }
    }
}
