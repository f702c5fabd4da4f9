/*
 * Stages a DALCLS.Entity.ChungTu through the chungtu property and pairs it with DataTables for the
 * adapter's insert and update calls. The XQ variants call InsertXQ and UpdateXQ instead. Set the
 * entity before Add, AddXQ or any Update overload, because each one reads the held object when it
 * runs. The remaining methods are lookups and actions keyed by strings such as sohd, makh, thangkt
 * and namkt, passed to the single ChungTuAdapter.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;

namespace BLLCLS
{
    public class ChungTu : IController
    {
        private ChungTuAdapter objChungTuAdapter = new ChungTuAdapter();

        /// <summary>
        /// Starts as a new entity and is replaced as a whole by the chungtu setter.
        /// </summary>
        private DALCLS.Entity.ChungTu objChungTu = new DALCLS.Entity.ChungTu();
        public DALCLS.Entity.ChungTu chungtu
        {
            get { return objChungTu; }
            set { objChungTu = value; }
        }

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sends the held entity first and dt second to Insert.
        /// </summary>
        public void Add(DataTable dt)
        {
            objChungTuAdapter.Insert(objChungTu, dt);
        }

        public void AddXQ(DataTable dt)
        {
            objChungTuAdapter.InsertXQ(objChungTu, dt);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public bool CheckSoHD(String sohd)
        {
            return objChungTuAdapter.CheckSoHD(sohd);
        }

        /// <summary>
        /// Updates the entity alone, with no detail table.
        /// </summary>
        public void Update()
        {
            objChungTuAdapter.Update(objChungTu);
        }

        public void Update(DataTable dt)
        {
            objChungTuAdapter.Update(objChungTu, dt);
        }

        public void UpdateXQ(DataTable dt)
        {
            objChungTuAdapter.UpdateXQ(objChungTu, dt);
        }

        /// <summary>
        /// The tables go in the order dtNew, then dtOld. Both are DataTable, so swapping them would
        /// still compile; the order must be kept by hand.
        /// </summary>
        public void Update(DataTable dtNew, DataTable dtOld)
        {
            objChungTuAdapter.Update(objChungTu, dtNew, dtOld);
        }

        /// <summary>
        /// Same argument order as Update(dtNew, dtOld), but calls UpdateXQ.
        /// </summary>
        public void UpdateXQ(DataTable dtNew, DataTable dtOld)
        {
            objChungTuAdapter.UpdateXQ(objChungTu, dtNew, dtOld);
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            return objChungTuAdapter.GetDataBy(filter);
        }

        /// <summary>
        /// This overload takes makh, thangkt and namkt as separate strings instead of one object
        /// filter.
        /// </summary>
        public DataTable GetDataBy(String makh,String thangkt,String namkt)
        {
            return objChungTuAdapter.GetDataBy(makh, thangkt, namkt);
        }

        public DataTable GetChungTuXuatDieuVe(String thangkt, String namkt, string kyhieu)
        {
            return objChungTuAdapter.GetChungTuXuatDieuVe(thangkt, namkt,kyhieu);
        }

        /// <summary>
        /// loai is a decimal, passed with the four strings in the order shown.
        /// </summary>
        public Boolean CheckChuaNhan(string thangkt, string namkt, string kyhieu, string makh, decimal loai)
        {
            return objChungTuAdapter.CheckChuaNhan(thangkt,namkt,kyhieu,makh,loai);
        }

        /// <summary>
        /// Returns the adapter's string for tenmay within thangkt and namkt; nothing here parses or
        /// increments it.
        /// </summary>
        public String GetMaxSoHD(String tenmay, String thangkt, String namkt)
        {
            return objChungTuAdapter.GetMaxSoHD(tenmay, thangkt, namkt);
        }

        /// <summary>
        /// Returns the adapter's int unchanged.
        /// </summary>
        public int NhanChungTu(String sohd, string makh, string thangkt, string namkt)
        {
            return objChungTuAdapter.NhanChungTu(sohd, makh, thangkt, namkt);  
        }

        /// <summary>
        /// Passes fifteen arguments by position. giaxuat and soluong are both decimals, so swapping
        /// them would compile and send the wrong values.
        /// </summary>
        public void PhucHoiPhim(String mabn, String makb, String hoten, String macls, string sohd, string mahh, string tenhh, decimal giaxuat
  , string handung, string solo, decimal soluong, string thangkt, string namkt, string taikhoan, string tenmay)
        {
            objChungTuAdapter.PhucHoiPhim(mabn, makb, hoten, macls, sohd, mahh, tenhh, giaxuat, handung, solo, soluong, thangkt, namkt, taikhoan, tenmay);
        }

        #endregion
    }
}
