/*
 * Fronts a DALCLS.DataAdapter.DonViAdapter. The madv-keyed lookups (GetKhoCP, GetTenDV, GetTuTruc,
 * KiemTraTuTruc) and the list queries (GetData, GetDmKhoa) each pass straight to the one adapter
 * this object owns and return its result.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class DonVi : IController
    {
        private DALCLS.DataAdapter.DonViAdapter objDonViAdapter = new DALCLS.DataAdapter.DonViAdapter();

        #region IController Members

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetData()
        {
            return objDonViAdapter.GetData();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public string GetKhoCP(string madv)
        {
            return objDonViAdapter.GetKhoCP(madv);
        }

        public string GetTenDV(string madv)
        {
            return objDonViAdapter.GetTenDV(madv);
        }

        /// <summary>
        /// Returns a table for one madv, while KiemTraTuTruc returns a bool for one matt within a
        /// madv.
        /// </summary>
        public DataTable GetTuTruc(string madv)
        {
            return objDonViAdapter.GetTuTruc(madv);
        }

        /// <summary>
        /// Arguments run matt then madv. Both are strings, so a swapped call compiles and asks
        /// about the wrong pair.
        /// </summary>
        public bool KiemTraTuTruc(string matt, string madv)
        {
            return objDonViAdapter.KiemTraTuTruc(matt, madv);
        }

        public DataTable GetDmKhoa()
        {
            return objDonViAdapter.GetDmKhoa();
        }
    }
}
