/*
 * Business-layer facade, with class name HDXNCLS, over PsHDXNCLSAdapter. It forwards CreateTable
 * and two period readers, GetPhimChuaPhucHoi and GetTheKho, each taking thangkt then namkt and
 * returning the adapter's DataTable. It also holds a PsHDXNCLS entity behind the hdxncls property.
 */
using System;
using System.Data;

namespace BLLCLS {
    public class HDXNCLS : IController {
        private DALCLS.DataAdapter.PsHDXNCLSAdapter objPsHDXNCLSAdapter = new DALCLS.DataAdapter.PsHDXNCLSAdapter();
        private DALCLS.Entity.PsHDXNCLS objPsHDXNCLS = new DALCLS.Entity.PsHDXNCLS();

        #region IController Members

        /// <summary>
        /// Both period strings are forwarded unchanged, thangkt first, the same order GetTheKho
        /// uses.
        /// </summary>
        public DataTable GetPhimChuaPhucHoi(string thangkt, string namkt)
        {
            return objPsHDXNCLSAdapter.GetPhimChuaPhucHoi(thangkt, namkt);
        }

        public void Add()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        /// <summary>
        /// Parameterless and void, so the only way a problem surfaces to the caller is an exception
        /// thrown from the adapter.
        /// </summary>
        public void CreateTable()
        {
            objPsHDXNCLSAdapter.CreateTable();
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

        public DataTable GetTheKho(string thangkt, string namkt)
        {
            return objPsHDXNCLSAdapter.GetTheKho( thangkt, namkt);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        #region Properties

        public DALCLS.Entity.PsHDXNCLS hdxncls
        {
            get { return objPsHDXNCLS; }
            set { objPsHDXNCLS = value; }
        }


        #endregion
    }
}
