/*
 * Holds one DALCLS.Entity.DuTru that callers fill through the dutru property. Add or Update then
 * hands that entity, and optionally a detail DataTable, to DALCLS.DataAdapter.DuTruAdapter. The
 * lookups keyed by sohd, madv or dates skip the held entity and pass their arguments straight
 * through. The required order is: set dutru, then call Add or Update. This class never resets the
 * held entity, so a second Add sends the same object again.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class DuTru : IController
    {
        private DALCLS.DataAdapter.DuTruAdapter objDuTruAdapter = new DALCLS.DataAdapter.DuTruAdapter();
        /// <summary>
        /// Starts as a newly constructed entity, so calling Add before dutru is set sends a default
        /// DuTru, not null.
        /// </summary>
        private DALCLS.Entity.DuTru objDuTru = new DALCLS.Entity.DuTru();

        #region IController Members

        public void Add()
        {
            objDuTruAdapter.Insert(objDuTru);
        }

        /// <summary>
        /// Sends the header from the held entity together with the rows of dtDuTruCT in a single
        /// adapter call.
        /// </summary>
        public void Add(DataTable dtDuTruCT)
        {
            objDuTruAdapter.Insert(objDuTru, dtDuTruCT);
        }

        public bool CheckSoHD(string sohd)
        {
            return objDuTruAdapter.CheckSoHD(sohd);
        }

        /// <summary>
        /// Returns the adapter's string as is; nothing here parses or increments it.
        /// </summary>
        public string GetMaxSoHD(string tenmay, string thangkt, string loaidt)
        {
            return objDuTruAdapter.GetMaxSoHD(tenmay, thangkt, loaidt);
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            objDuTruAdapter.Update(objDuTru);
        }

        /// <summary>
        /// Pairs the held entity with dtDuTruCT, the same way Add(DataTable) does for inserts.
        /// </summary>
        public void Update(DataTable dtDuTruCT)
        {
            objDuTruAdapter.Update(objDuTru, dtDuTruCT);
        }

        public string GetTenDV(string madv)
        {
            return objDuTruAdapter.GetTenDV(madv);
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// UpdateDaIn and GetDaIn work on the same sohd. GetDaIn reports a decimal rather than a
        /// bool.
        /// </summary>
        public void UpdateDaIn(string sohd)
        {
            objDuTruAdapter.UpdateDaIn(sohd);
        }

        public decimal GetDaIn(string sohd)
        {
            return objDuTruAdapter.GetDaIn(sohd);
        }

        public DataTable GetTongHopXuat(string makho, DateTime tungay, DateTime denngay, string thangkt, string namkt)
        {
            return objDuTruAdapter.GetTongHopXuat(makho, tungay, denngay, thangkt, namkt);
        }

        /// <summary>
        /// The filter object and the three strings are passed on without inspection.
        /// </summary>
        public DataTable GetDataBy(object filter, string loaidt, string thangkt, string namkt)
        {
            return objDuTruAdapter.GetDataBy(filter, loaidt, thangkt, namkt);
        }

        public decimal GetTrangThai(string sohd)
        {
            return objDuTruAdapter.GetTrangThai(sohd);
        }

        public bool CheckNgayLap(string madv, DateTime ngaylv)
        {
            return objDuTruAdapter.CheckNgayLap(madv, ngaylv);
        }

        /// <summary>
        /// Setting this replaces the stored reference, so the next Add or Update sends the caller's
        /// object, including any later edits made to it.
        /// </summary>
        public DALCLS.Entity.DuTru dutru
        {
            get { return objDuTru; }
            set { objDuTru = value; }
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
