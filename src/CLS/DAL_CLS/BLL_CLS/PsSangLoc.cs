/*
 * Controller over SangLocAdapter that keeps one DALCLS.Entity.PsSangLoc in a field. Callers assign
 * it through the sangloc property; Add, AddMaSo and Update then send that stored entity to the
 * adapter. If nothing is assigned first, the default-constructed entity from the field initializer
 * is sent. GetDaKham and HuyKetQua forward only their own arguments and do not read the stored
 * entity.
 */
using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    public class PsSangLoc: IController
    {
        private SangLocAdapter objSangLocAdapter = new SangLocAdapter();
        private DALCLS.Entity.PsSangLoc objSangLoc = new DALCLS.Entity.PsSangLoc();
        #region IController Members

        public void Add()
        {
            // Sends the entity last assigned through sangloc, so set the property before calling.
            objSangLocAdapter.Insert(objSangLoc);
        }
        public string AddMaSo()
        {
            // Returns the adapter's string for the stored entity; no value is generated in this
            // class.
            return objSangLocAdapter.AddMaSo(objSangLoc);
        }
        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            objSangLocAdapter.Update(objSangLoc);
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }
        public DataTable GetDaKham(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            return objSangLocAdapter.GetDaKham(mabn, makb, ngaykcb, macls);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }
        public void HuyKetQua(string mabn, string makb, string macls, string tencls, 
                        string taikhoan, string tenmay, string benhnhan, DateTime ngaykcb, DateTime ngayth)
        {
            // Forwards all nine arguments in order; tencls and benhnhan are strings placed between
            // other strings, so argument order at call sites matters.
            objSangLocAdapter.HuyKetQua(mabn, makb, macls, tencls, taikhoan, tenmay, benhnhan, ngaykcb, ngayth);
        }
        public DALCLS.Entity.PsSangLoc sangloc
        {
            // Replaces the entity that the next Add, AddMaSo or Update will send.
            set { objSangLoc = value; }
            get { return objSangLoc; }
        }
        #endregion
    }
}
