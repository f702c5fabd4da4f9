using System;
using System.Data;
using System.Text;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class PsCobasTests
    {
        private readonly PsCobas objPsCobas = new PsCobas();

        private static DataTable Services(params string[] maclsIdcobas)
        {
            DataTable dt = Tables.Of("macls,idcobas,soluong");
            for (int i = 0; i < maclsIdcobas.Length; i += 2)
            {
                dt.Rows.Add(maclsIdcobas[i], maclsIdcobas[i + 1], 1m);
            }
            return dt;
        }

        [Fact]
        public void SendsAnOrderAndReadsItsResultBack()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 10, 7, 0, 0);
            objPsCobas.Add("BN-CB", "KB1", "S001", ngaykcb, Encoding.ASCII.GetBytes("H|\\^&|||host\rO|1|S001"), 1, 0, Services("GLU", "687", "URE", "418"));

            Assert.Single(objPsCobas.GetChiDinh().Select("soid = 'S001' AND macls = 'GLU'"));
            objPsCobas.UpdateDaGui("BN-CB", "S001", 1);
            Assert.Empty(objPsCobas.GetChiDinh().Select("soid = 'S001'"));
            Assert.False(objPsCobas.CheckKetQua("BN-CB", "S001"));
            Assert.True(objPsCobas.Update("BN-CB", "S001", Encoding.ASCII.GetBytes("R|1|^^^687|5.4")));
            Assert.False(objPsCobas.Update("BN-VANG", "S001", new byte[] { 1 }));

            Assert.Equal("R|1|^^^687|5.4", Encoding.ASCII.GetString(objPsCobas.GetASTM_KetQua("BN-CB", "S001")));
            Assert.Null(objPsCobas.GetASTM_Tam("BN-CB", "S001"));
            Assert.Single(objPsCobas.GetDataKQ(ngaykcb).Select("soid = 'S001'"));
        }

        [Fact]
        public void AnOrderGoesWithItsLastService()
        {
            DateTime ngaykcb = new DateTime(2026, 12, 10, 8, 0, 0);
            objPsCobas.Add("BN-CX", "KB1", "S002", ngaykcb, new byte[] { 1 }, 2, 0, Services("GLU", "687", "URE", "418"));
            objPsCobas.UpdateTH_Tam("BN-CX", "KB1", "S002", "MAY-XN");
            Assert.Equal("MAY-XN", objPsCobas.GetTenMayTam("BN-CX", "KB1", "687"));
            objPsCobas.UpdateTH_Tam("MAY-XN");
            Assert.Equal("", objPsCobas.GetTenMayTam("BN-CX", "KB1", "687"));

            objPsCobas.Remove("BN-CX", "KB1", "S002", "2026", ngaykcb, Services("GLU", "687"));
            Assert.True(objPsCobas.Exist("BN-CX", "S002"));
            objPsCobas.Remove("BN-CX", "KB-KHAC", "S002", "2026", ngaykcb, Services("URE", "418"));
            Assert.False(objPsCobas.Exist("BN-CX", "S002"));
        }
    }
}
