/*
 * Business-layer facade over PsCoBasAdapter for records keyed by mabn together with soid, makb or
 * idcobas, holding no state beyond the adapter. Add takes the astm_gui bytes, sttngay, dagui and a
 * DataTable. Update stores astm_ketqua and UpdateTam stores astm_tam, and the three GetASTM_
 * readers return those byte payloads. Flags and helper values move through UpdateDaGui,
 * UpdateTH_Tam and the Get/Check/Exist readers. CreateTable and the two CreateColumn calls are
 * forwarded without arguments.
 */
using System;
using System.Data;

namespace BLLCLS
{
    public class PsCobas : IController
    {
        /// <summary>
        /// Private, unlike the protected adapters in the sibling controllers, so a subclass cannot
        /// reach the adapter directly.
        /// </summary>
        private DALCLS.DataAdapter.PsCoBasAdapter objPsCoBasAdapter = new DALCLS.DataAdapter.PsCoBasAdapter();

        

        #region IController Members
        /// <summary>
        /// This overload also passes makb; the next one passes only mabn and idcobas.
        /// </summary>
        public bool CheckCobas(string mabn, string makb, string idcobas)
        {
            return objPsCoBasAdapter.CheckCobas( mabn,  makb,  idcobas);
        }


        public bool CheckCobas(string mabn,  string idcobas)
        {
            return objPsCoBasAdapter.CheckCobas(mabn, idcobas);
        }

        public string GetTenMayTam(string mabn, string makb, string idcobas)
        {
            return objPsCoBasAdapter.GetTenMayTam( mabn,  makb,  idcobas);
        }

        /// <summary>
        /// This overload passes the keys mabn, makb and soid with tenmay_tam. The one below passes
        /// tenmay_tam alone, so its scope is whatever the adapter applies without keys.
        /// </summary>
        public void UpdateTH_Tam(string mabn, string makb, string soid, string tenmay_tam)
        {
            objPsCoBasAdapter.UpdateTH_Tam( mabn,  makb,  soid,  tenmay_tam);
        }

        public void UpdateTH_Tam(string tenmay_tam)
        {
            objPsCoBasAdapter.UpdateTH_Tam(tenmay_tam);
        }

        public void CreateTable()
        {
            objPsCoBasAdapter.CreateTable();
        }

        public void CreateColumnIdCobas()
        {
            objPsCoBasAdapter.CreateColumnIdCobas();
        }

        public void CreateColumnSoLuong()
        {
            objPsCoBasAdapter.CreateColumnSoLuong();
        }
        
        public void Add()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// sttngay and dagui go in as Int32, while GetSTTNgay and GetDaGui below return strings
        /// from the adapter. Callers comparing them must convert.
        /// </summary>
        public  void Add(string mabn,  string makb,  string soid,  DateTime ngaykcb, Byte[] astm_gui, Int32 sttngay, Int32 dagui, DataTable dt)
        {
            objPsCoBasAdapter.Insert( mabn,  makb,  soid,  ngaykcb,  astm_gui,  sttngay,  dagui,  dt);
        }

        /// <summary>
        /// Takes namkt and ngaykcb as well as mabn, makb and soid, plus a DataTable, all forwarded
        /// in this order.
        /// </summary>
        public void Remove(string mabn, string makb, string soid, string namkt, DateTime ngaykcb, DataTable dt)
        {
            objPsCoBasAdapter.Delete( mabn,  makb,  soid,  namkt,  ngaykcb,  dt);
        }

        /// <summary>
        /// Returns the adapter's bool; this layer neither throws nor retries when it is false, and
        /// UpdateTam below behaves the same.
        /// </summary>
        public bool Update(string mabn, string soid, Byte[] astm_ketqua)
        {
            return objPsCoBasAdapter.Update(mabn, soid, astm_ketqua);
        }
        public bool UpdateTam(string mabn, string soid, Byte[] astm_tam)
        {
            return objPsCoBasAdapter.UpdateTam(mabn, soid, astm_tam);
        }

        public bool CheckKetQua(string mabn, string soid) 
        {
            return objPsCoBasAdapter.CheckKetQua(mabn, soid);
        }

        public void UpdateDaGui(string mabn, string soid, Int32 dagui)
        {
            objPsCoBasAdapter.UpdateDaGui( mabn, soid, dagui);
        }

        /// <summary>
        /// GetASTM_Tam, GetASTM_KetQua and GetASTM_Gui each return the adapter's byte array as is,
        /// with no null handling at this layer.
        /// </summary>
        public Byte[] GetASTM_Tam(string mabn, string soid)
        {
            return objPsCoBasAdapter.GetASTM_Tam(mabn, soid);
        }

        public Byte[] GetASTM_KetQua(string mabn, string soid) 
        {
            return objPsCoBasAdapter.GetASTM_KetQua(mabn,soid);
        }

        public Byte[] GetASTM_Gui(string mabn, string soid) 
        {
            return objPsCoBasAdapter.GetASTM_Gui(mabn,soid);
        }

        /// <summary>
        /// Looks up by soid alone, the only reader here that does not also take mabn.
        /// </summary>
        public string GetMaBN(string soid)
        {
            return objPsCoBasAdapter.GetMaBN(soid);
        }

        public string GetSTTNgay(string mabn, string soid)
        {
            return objPsCoBasAdapter.GetSTTNgay(mabn, soid);
        }

        public string GetDaGui(string mabn, string soid)
        {
            return objPsCoBasAdapter.GetDaGui(mabn, soid);
        }
       

        public bool Exist(string mabn, string soid)
        {
            return objPsCoBasAdapter.Exist(mabn, soid);
        }

        public void Remove()
        {
            throw new NotImplementedException();
        }

        public void Update()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Overloads with no filter and with one ngaykcb date; GetDataKQ below takes the same date.
        /// </summary>
        public DataTable GetData()
        {
            return objPsCoBasAdapter.GetData();
        }
        public DataTable GetData(DateTime ngaykcb)
        {
            return objPsCoBasAdapter.GetData(ngaykcb);
        }

        public DataTable GetDataKQ(DateTime ngaykcb)
        {
            return objPsCoBasAdapter.GetDataKQ(ngaykcb);
        }

        /// <summary>
        /// Three GetChiDinh overloads: one by mabn, makb, soid and ngaykcb; one with no arguments;
        /// and one by mabn, makb and idcobas, the same keys the first CheckCobas takes.
        /// </summary>
        public DataTable GetChiDinh(string mabn, string makb, string soid, DateTime ngaykcb)
        {
            return objPsCoBasAdapter.GetChiDinh( mabn,  makb,  soid,  ngaykcb);
        }

        public DataTable GetChiDinh()
        {
            return objPsCoBasAdapter.GetChiDinh();
        }

        public DataTable GetChiDinh(string mabn, string makb, string idcobas)
        {
            return objPsCoBasAdapter.GetChiDinh(mabn, makb, idcobas);
        }

        public DataTable GetDataBy(object filter)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
