/*
 * Passes Ekip work to a DALCLS.DataAdapter.EkipAdapter. Add inserts from twelve values,
 * UpdateIDChiDinh and Remove take mabn, makb, macls and ngaychidinh with an id, and GetData reads
 * by id.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class Ekip : IController
    {
        /// <summary>
        /// Protected rather than private, so a derived class can make its own calls through the
        /// same adapter.
        /// </summary>
        protected DALCLS.DataAdapter.EkipAdapter objEkipAdapter = new DALCLS.DataAdapter.EkipAdapter();

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Twelve positional arguments, nine of them strings, so the order must match
        /// EkipAdapter.Insert exactly. phauthuat, noitru and tien are the decimals.
        /// </summary>
        public void Add(string manv, string loai, string id, string thangkt, string namkt, string mabn, string makb, string maba, string maloai, decimal phauthuat, decimal noitru, decimal tien)
        {
            objEkipAdapter.Insert(manv, loai, id, thangkt, namkt, mabn, makb, maba, maloai, phauthuat, noitru, tien);
        }

        /// <summary>
        /// GetData(id) and Remove take the same id string that is passed here alongside the four
        /// key values.
        /// </summary>
        public void UpdateIDChiDinh(string mabn, string makb, string macls, DateTime ngaychidinh, string id)
        {
            objEkipAdapter.UpdateIDChiDinh(mabn, makb, macls, ngaychidinh, id);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// All ten arguments, including the bool clearChiDinh and taikhoan, hotenbn and tenmay, go
        /// to EkipAdapter.Delete in the declared order.
        /// </summary>
        public void Remove(string mabn, string makb, string macls, DateTime ngaychidinh, string manv, string id, bool clearChiDinh,
            string taikhoan, string hotenbn, string tenmay)
        {
            objEkipAdapter.Delete(mabn, makb, macls, ngaychidinh, manv, id, clearChiDinh, taikhoan, hotenbn, tenmay);
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the adapter's table for one id string.
        /// </summary>
        public DataTable GetData(string id)
        {
            return objEkipAdapter.GetData(id);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

    }
}
