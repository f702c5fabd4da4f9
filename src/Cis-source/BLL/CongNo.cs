/*
 * Answers CheckTamUng by passing mabn, makb and maba to a CongNoAdapter and returning the decimal
 * it gives back.
 */
using System;
using System.Data;
using DALCLS;
using DALCLS.DataAdapter;

namespace BLLCLS
{
     public class CongNo : IController
     {
         CongNoAdapter objCongNoAdapter = new CongNoAdapter();
         private DALCLS.Entity.CongNo objCongNo = new DALCLS.Entity.CongNo();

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

         /// <summary>
         /// The decimal comes back unchanged; nothing here rounds it, checks its sign or handles
         /// null.
         /// </summary>
         public decimal CheckTamUng(string mabn, string makb, string maba)
         {
             return objCongNoAdapter.CheckTamUng(mabn, makb, maba);
         }

         public DataTable GetData()
         {
             throw new Exception("The method or operation is not implemented.");
         }

         public DataTable GetDataBy(object filter)
         {
             throw new Exception("The method or operation is not implemented.");
         }

         #endregion
     }

}
