using System;
using System.Data;

namespace BLLCLS
{
    /// <summary>
    /// Wraps ThangKTAdapter. A period is always named by the thangkt and namkt strings, passed as
    /// given, with no parsing or range check here.
    /// </summary>
    public class ThangKT : IController
    {
        private DALCLS.DataAdapter.ThangKTAdapter objThangKTAdapter = new DALCLS.DataAdapter.ThangKTAdapter();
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
        /// The two string arguments select this overload over the parameterless GetData.
        /// </summary>
        public DataTable GetData(string thangkt, string namkt)
        {
            return objThangKTAdapter.GetData(thangkt, namkt);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        /// <summary>
        /// Gets the thang KT.
        /// </summary>
        /// <returns></returns>
        public DataTable GetThangKT()
        {
            return objThangKTAdapter.GetThangKT();
        }

        /// <summary>
        /// Gets from ngay.
        /// </summary>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DateTime GetTuNgay(string thangkt, string namkt)
        {
            // Returns a DateTime, a value type, so a period with no matching row cannot come back
            // as null. Whatever arrives in that case is the adapter's choice.
            return objThangKTAdapter.GetTuNgay(thangkt, namkt);
        }

        /// <summary>
        /// Gets to ngay.
        /// </summary>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DateTime GetDenNgay(string thangkt, string namkt)
        {
            // Same as GetTuNgay: a non-nullable DateTime comes straight from the adapter.
            return objThangKTAdapter.GetDenNgay(thangkt, namkt);
        }

        /// <summary>
        /// Gets the thang KT.
        /// </summary>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public DataTable GetThangKT(string thangkt, string namkt)
        {
            return objThangKTAdapter.GetThangKT(thangkt, namkt);
        }

        /// <summary>
        /// Exists the specified thangkt.
        /// </summary>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public bool Exists(string thangkt, string namkt)
        {
            return objThangKTAdapter.Exists(thangkt, namkt);
        }

        /// <summary>
        /// Exists the specified ngay LV.
        /// </summary>
        /// <param name="ngaylv">The ngaylv.</param>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public bool Exists(DateTime ngaylv, string thangkt, string namkt)
        {
            // The leading DateTime ngaylv picks this overload over the two-string Exists.
            return objThangKTAdapter.Exists(ngaylv, thangkt, namkt);
        }

        /// <summary>
        /// Das the khoa.
        /// </summary>
        /// <param name="thangkt">The thangkt.</param>
        /// <param name="namkt">The namkt.</param>
        /// <returns></returns>
        public bool DaKhoa(string thangkt, string namkt)
        {
            // The adapter's bool is returned as is, with no caching, so each call asks again.
            return objThangKTAdapter.DaKhoa(thangkt, namkt);
        }
    }
}
