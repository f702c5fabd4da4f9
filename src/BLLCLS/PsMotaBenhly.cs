/*
 * Forwards reads and writes to PsMotaBenhlyAdapter. Add and Update write the entity held in
 * objPsMotaBenhly, which callers set through psmotabenhly first, while the query methods take
 * their keys as arguments. Remove() and GetDataBy throw.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class PsMotaBenhly : IController
    {
        /// <summary>
        /// The constraint name is passed through as given, with no check here.
        /// </summary>
        public void DropConstraint(string constraintName)
        {
            objPsMotaBenhlyAdapter.DropConstraint(constraintName);
        }
        public DataTable GetData()
        {
            return objPsMotaBenhlyAdapter.GetData();
        }
        public bool Exists(string mamt)
        {
            return this.objPsMotaBenhlyAdapter.Exists(mamt);
        }
        /// <summary>
        /// Argument order is mabn, makb, ngaychidinh, macls, the same as GetSieuAmTim and
        /// PsKhamHA.GetBenhNhan.
        /// </summary>
        public DataTable GetData(string mabn,string makb,DateTime ngaychidinh,string macls)
        {
            return this.objPsMotaBenhlyAdapter.GetData(mabn, makb, ngaychidinh,macls);
        }
        public DataTable GetSieuAmTim(string mabn, string makb, DateTime ngaychidinh, string macls)
        {
            return this.objPsMotaBenhlyAdapter.GetSieuAmTim(mabn, makb, ngaychidinh, macls);
        }

        #region IController Members

        /// <summary>
        /// Inserts whatever the held entity contains, so set psmotabenhly beforehand.
        /// </summary>
        public void Add()
        {
            this.objPsMotaBenhlyAdapter.Insert(this.objPsMotaBenhly);
        }

        /// <summary>
        /// Deletes by a column/value pair rather than by the held entity.
        /// </summary>
        public void Remove(object paraColumn, object paraValue)
        {
            this.objPsMotaBenhlyAdapter.Delete(paraColumn, paraValue);
        }

        public void Update()
        {
            this.objPsMotaBenhlyAdapter.Update(this.objPsMotaBenhly);
        }

        public DataTable GetMoTaHuyKetQua(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return objPsMotaBenhlyAdapter.GetMoTaHuyKetQua(ngaylv, madv, maphong, tenmay);
        }
        /// <summary>
        /// Takes the same parameters as GetMoTaHuyKetQua but calls the adapter's separate 4 method,
        /// and the caller picks which one to use.
        /// </summary>
        public DataTable GetMoTaHuyKetQua4(DateTime ngaylv, string madv, string maphong, string tenmay)
        {
            return objPsMotaBenhlyAdapter.GetMoTaHuyKetQua4(ngaylv, madv, maphong, tenmay);
        }

        public DALCLS.Entity.PsMotaBenhly psmotabenhly
        {
            get
            {
                return objPsMotaBenhly;
            }
            set
            {
                objPsMotaBenhly = value;
            }
        }
        /// <summary>
        /// Throws on every call; use Remove(paraColumn, paraValue).
        /// </summary>
        public void Remove()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Members
        /// <summary>
        /// One adapter per instance, protected as in PsKhamHA, and created once at construction.
        /// </summary>
        protected PsMotaBenhlyAdapter objPsMotaBenhlyAdapter = new PsMotaBenhlyAdapter();
        protected DALCLS.Entity.PsMotaBenhly objPsMotaBenhly = new DALCLS.Entity.PsMotaBenhly();
        #endregion
    }
}
