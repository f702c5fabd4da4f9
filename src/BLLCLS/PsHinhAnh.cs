/*
 * Business-layer facade over PsHinhAnhAdapter that mixes entity-based and key-based calls. Add and
 * the parameterless Remove hand the held PsHinhAnh entity, set through the pshinhanh property, to
 * the adapter. The other Remove overloads and the readers take mabn, makb, macls and ngaykcb
 * directly, with stt added to one delete and thangkt/namkt added to GetDataBy. CreateNgayCD,
 * CreateChon and CheckChon are forwarded without arguments.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PsHinhAnh : IController
    {
        protected DALCLS.DataAdapter.PsHinhAnhAdapter objPsHinhAnhAdapter = new DALCLS.DataAdapter.PsHinhAnhAdapter();
        /// <summary>
        /// Shared by Add and the parameterless Remove, so both act on whatever was last assigned to
        /// pshinhanh.
        /// </summary>
        protected DALCLS.Entity.PsHinhAnh objPsHinhAnh = new DALCLS.Entity.PsHinhAnh();

        #region IController Members
        public void CreateNgayCD()
        {
            objPsHinhAnhAdapter.CreateNgayCD();
        }

        public void CreateChon()
        {
            objPsHinhAnhAdapter.CreateChon();
        }

        public bool CheckChon()
        {
            return objPsHinhAnhAdapter.CheckChon();
        }

        public void Add()
        {
            objPsHinhAnhAdapter.Insert(objPsHinhAnh);
        }

        /// <summary>
        /// The key order here is mabn, makb, macls, ngaykcb, while the Remove overloads put ngaykcb
        /// before macls. Because ngaykcb is a DateTime, using the wrong order fails to compile.
        /// </summary>
        public bool Exists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objPsHinhAnhAdapter.Exists(mabn, makb, macls, ngaykcb);
        }

        public void Remove()
        {
            objPsHinhAnhAdapter.Delete(objPsHinhAnh);
        }
        public void Remove(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            objPsHinhAnhAdapter.Delete(mabn, makb, ngaykcb, macls);
        }

        /// <summary>
        /// The same four keys plus the decimal stt, forwarded as the fifth argument.
        /// </summary>
        public void Remove(string mabn, string makb, DateTime ngaykcb, string macls, decimal stt)
        {
            objPsHinhAnhAdapter.Delete(mabn, makb, ngaykcb, macls, stt);
        }

        public void Update()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetData()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Keys follow the Remove order, with ngaykcb before macls, then the thangkt/namkt period.
        /// </summary>
        public DataTable GetDataBy(string mabn, string makb, DateTime ngaykcb, string macls ,string thangkt ,string namkt)
        {
            return objPsHinhAnhAdapter.GetDataBy(mabn, makb, ngaykcb, macls,thangkt,namkt);
        }

        /// <summary>
        /// Uses the Exists order, with macls before ngaykcb.
        /// </summary>
        public DataTable GetDICOM(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return objPsHinhAnhAdapter.GetDICOM(mabn, makb, macls, ngaykcb);
        }
       
        #endregion

        #region Properties

        public DALCLS.Entity.PsHinhAnh pshinhanh
        {
            get { return objPsHinhAnh; }
            set { objPsHinhAnh = value; }
        }

        #endregion

    }
}
