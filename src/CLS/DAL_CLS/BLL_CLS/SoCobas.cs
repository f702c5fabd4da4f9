using System;
using System.Data;
using DALCLS.DataAdapter;
using DALCLS.Entity;

namespace BLLCLS
{
    /// <summary>
    /// Facade over SoCobasAdapter, with only the table and GetNew operations forwarded.
    /// </summary>
    public class SoCobas:IController
    {
        protected SoCobasAdapter objSoCobasAdapter = new SoCobasAdapter();

        #region IController Members

        public void Add()
        {
            throw new NotImplementedException();
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        public DataTable GetData()
        {
            throw new NotImplementedException();
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }
        //funtion tao bảng số thứ tự kết quả cận lâm sàng cho kỳ tính toán mới
        public void DropTable()
        {
            // DropTable and CreateTable are separate calls. Nothing here runs them together or
            // enforces their order.
            objSoCobasAdapter.DropTable();
        }
        public void CreateTable()
        {
            objSoCobasAdapter.CreateTable();
        }
        /// <summary>
        /// lay so giay hien tai va so tam tinh de dua den hien thi ban dau
        /// </summary>
        /// <param name="ngaylv"></param>
        /// <returns></returns>
        public global::System.Collections.Hashtable GetNew(DateTime ngaylv,string namkt)
        {
            // Spelled global::System because inside BLLCLS the name System binds to the
            // BLLCLS.System class. The Hashtable values are object, so callers must cast them.
            return objSoCobasAdapter.GetNew(ngaylv,namkt);
        }

        #endregion
    }
}
