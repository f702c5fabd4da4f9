/*
 * Add(String) is the one method in this class that calls ChucNangAdapter. It sends the given
 * string to the adapter's Insert.
 */
using System;

using System.Data;

namespace BLLCLS
{
    public class ChucNang : IController
    {
        DALCLS.DataAdapter.ChucNangAdapter objChucNangAdapter = new DALCLS.DataAdapter.ChucNangAdapter();

        /// <summary>
        /// surgery reaches Insert unchanged; no empty or null check happens here.
        /// </summary>
        public void Add(String surgery)
        {
            objChucNangAdapter.Insert(surgery);
        }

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

        public DataTable GetDataBy(object filter)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }
}
