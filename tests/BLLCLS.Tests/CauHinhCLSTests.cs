/*
 * Checks workstation set-up through CauHinhCLS: the services of a machine in a room, a service's
 * supplies with their nhatky rows, and which requests ReSetDaTH takes back to dath 0.
 */
using System;
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class CauHinhCLSTests
    {
        [Fact]
        public void SetsAWorkstationUpWithItsServices()
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmcls (macls, tencls, maloai) VALUES ('CH-SA1', 'Siêu âm gan', 'SA'), ('CH-SA2', 'Siêu âm tim', 'SA'), ('CH-XQ', 'X quang', 'XQ')");
            CauHinhCLS objCauHinhCLS = new CauHinhCLS();
            objCauHinhCLS.Add("DV1", "P-CH", "tk-ch", "MAY-CH", "WIN-CH", "D:\\anh", "", 1, "USB", "CH-XQ");
            // The second Add for the same machine and room replaces the first: only CH-SA1,CH-SA2
            // remain and the image folder becomes E:\anh.
            objCauHinhCLS.Add("DV1", "P-CH", "tk-ch", "MAY-CH", "WIN-CH", "E:\\anh", "", 1, "USB", "CH-SA1,CH-SA2");
            objCauHinhCLS.cauhinhcls = new DALCLS.Entity.CauHinhCLS { madv = "DV1", maphong = "P-CH", tenmay = "MAY-CH", macls = "CH-SA2", pacs = 1 };
            objCauHinhCLS.Update();

            Assert.Equal("CH-SA1,CH-SA2", objCauHinhCLS.GetArrayCLS("DV1", "P-CH", "MAY-CH"));
            // Exists goes by the type of the services, SA or XQ, from dmcls; no XQ service is left
            // on the machine.
            Assert.True(objCauHinhCLS.Exists("DV1", "P-CH", "MAY-CH", "SA"));
            Assert.False(objCauHinhCLS.Exists("DV1", "P-CH", "MAY-CH", "XQ"));
            Assert.Equal(1m, objCauHinhCLS.GetPACS("DV1", "P-CH", "MAY-CH", "CH-SA2"));
            Assert.Equal("E:\\anh", new CauHinhMay().GetFolderImage("MAY-CH", "WIN-CH"));
        }

        [Fact]
        public void KeepsTheSuppliesOfAServiceAndLogsTheirChanges()
        {
            CauHinhCLS objCauHinhCLS = new CauHinhCLS();
            objCauHinhCLS.AddCLSThuoc("CH-SA1", "GEL", 1);
            objCauHinhCLS.UpdateCLSThuoc("CH-SA1", "GEL", 2, "tk-thuoc", "MAY01");
            Assert.Equal(2m, DataProvider.GetScalar("SELECT soluong FROM clsthuoc WHERE macls = 'CH-SA1' AND mahh = 'GEL'"));

            objCauHinhCLS.DeleteCLSThuoc("CH-SA1", "GEL", "tk-thuoc", "MAY01");
            Assert.Null(DataProvider.GetScalar("SELECT soluong FROM clsthuoc WHERE macls = 'CH-SA1' AND mahh = 'GEL'"));
            // ORDER BY id DESC LIMIT 1 reads the newest entry of tk-thuoc, the delete.
            Assert.Equal("DeleteCLSThuoc", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-thuoc' ORDER BY id DESC LIMIT 1"));
        }

        [Fact]
        public void ReleasesOnlyTheRequestsAWorkstationLeftHalfDone()
        {
            DateTime ngaylv = new DateTime(2026, 12, 7, 8, 0, 0);
            // BN-R1 has dath 1 on MAY-R that day, BN-R2 dath 2, BN-R3 another machine, BN-R4 MAY-R
            // the day before.
            DataProvider.ExecuteNonQuery("INSERT INTO chidinhcls (mabn, makb, macls, ngaykcb, dath, tenmay) VALUES ('BN-R1', 'KB1', 'SA', $1, 1, 'MAY-R'),"
                + " ('BN-R2', 'KB1', 'SA', $1, 2, 'MAY-R'), ('BN-R3', 'KB1', 'SA', $1, 1, 'MAY-KHAC'), ('BN-R4', 'KB1', 'SA', $2, 1, 'MAY-R')", ngaylv, ngaylv.AddDays(-1));
            new CauHinhCLS().ReSetDaTH("MAY-R", ngaylv);

            DataTable dt = DataProvider.GetTable("SELECT mabn, dath FROM chidinhcls WHERE mabn LIKE 'BN-R_' ORDER BY mabn");
            // Only BN-R1 goes back to 0; dath 2, another machine and another day are left alone.
            // dath is read as decimal.
            Assert.Equal(new object[] { 0m, 2m, 1m, 1m }, new object[] { dt.Rows[0]["dath"], dt.Rows[1]["dath"], dt.Rows[2]["dath"], dt.Rows[3]["dath"] });
            new ChanDoanGiaiPhau().ReSetDaTH("MAY-R");
            // ChanDoanGiaiPhau.ReSetDaTH takes no day, and it does reset BN-R4 from the day
            // before.
            Assert.Equal(0m, DataProvider.GetScalar("SELECT dath FROM chidinhcls WHERE mabn = 'BN-R4'"));
        }
    }
}
