/*
 * Gives the business layer one front over a DALCLS.DataAdapter.KhoCPAdapter. Each lookup that
 * reaches the adapter hands its arguments over unchanged and returns the adapter's result, with no
 * caching or checks added here.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class KhoCP : IController
    {
        /// <summary>
        /// One adapter is created for each KhoCP object and reused by every call made on that
        /// object.
        /// </summary>
        private DALCLS.DataAdapter.KhoCPAdapter objKhoCPAdapter = new DALCLS.DataAdapter.KhoCPAdapter();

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
            return objKhoCPAdapter.GetData();
        }

        /// <summary>
        /// khoaduoc is an int here, and GetKhoaDuoc returns an int, so its result can be passed
        /// straight in.
        /// </summary>
        public DataTable GetDataKho(int khoaduoc)
        {
            return objKhoCPAdapter.GetDataKho(khoaduoc);
        }

        /// <summary>
        /// This overload takes a decimal loai, which is a separate adapter call from GetDataKho's
        /// int key.
        /// </summary>
        public DataTable GetData(decimal loai)
        {
            return objKhoCPAdapter.GetData(loai);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion

        public string GetDienGiai(string khocp)
        {
            return objKhoCPAdapter.GetDienGiai(khocp);
        }

        public string GetKhoCPCha(string khocp)
        {
            return objKhoCPAdapter.GetKhoCPCha(khocp);
        }

        public int GetKhoaDuoc(string khocp)
        {
            return objKhoCPAdapter.GetKhoaDuoc(khocp);
        }
        /// <summary>
        /// Takes the same int khoaduoc as GetDataKho but returns a single string instead of a
        /// table.
        /// </summary>
        public string GetArrayKhoCPCha(int khoaduoc)
        {
            return objKhoCPAdapter.GetArrayKhoCPCha(khoaduoc);
        }
    }
}
