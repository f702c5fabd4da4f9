/*
 * Business-layer facade over PsHDXNAdapter for lookups by period. Every reader other than
 * GetDataBy takes thangkt and namkt after one or two keys (makh, madv, or sohd with madv) and
 * returns the adapter's DataTable. The class also holds a PsHDXN entity reachable through the hdxn
 * property.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PsHDXN : IController
    {
        private DALCLS.DataAdapter.PsHDXNAdapter objPsHDXNAdapter = new DALCLS.DataAdapter.PsHDXNAdapter();
        private DALCLS.Entity.PsHDXN objPsHDXN = new DALCLS.Entity.PsHDXN();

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
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// filter is an untyped object passed through as is; the shapes it accepts are defined by
        /// the adapter.
        /// </summary>
        public DataTable GetDataBy(object filter)
        {
            return objPsHDXNAdapter.GetDataBy(filter);
        }

        public DataTable GetDataXN(string makh,string thangkt,string namkt)
        {
            return objPsHDXNAdapter.GetDataXN(makh,thangkt,namkt);
        }

        /// <summary>
        /// The only reader keyed by two values, sohd and madv, before the period strings.
        /// </summary>
        public DataTable GetKhac(string sohd, string madv, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetKhac(sohd,madv,thangkt,namkt);
        }

        /// <summary>
        /// The XN readers key on makh, while the XQuang readers below key on madv.
        /// </summary>
        public DataTable GetChungTuXN(string makh, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetChungTuXN(makh, thangkt, namkt);
        }

        public DataTable GetChungTuXQuang(string madv, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetChungTuXQuang(madv, thangkt, namkt);
        }

        public DataTable GetPhimXQuang(string madv, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetPhimXQuang(madv, thangkt, namkt);
        }
        #endregion

        #region Properties

        public DALCLS.Entity.PsHDXN hdxn
        {
            get { return objPsHDXN; }
            set { objPsHDXN = value; }
        }

        #endregion


        /// <summary>
        /// A pair of readers with the same madv/period signature; the XQ variant calls the
        /// adapter's separate GetXuatDieuVeXQ.
        /// </summary>
        public DataTable GetXuatDieuVe(string madv, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetXuatDieuVe(madv,thangkt,namkt);
        }

        public DataTable GetXuatDieuVeXQ(string madv, string thangkt, string namkt)
        {
            return objPsHDXNAdapter.GetXuatDieuVeXQ(madv,thangkt,namkt);
        }
    }
}
