/*
 * Stores and reads the images of one exam in pshinhanh, addressed by patient, visit, service and
 * exam time, plus a sequence number stt. Two methods add the chon and ngaycd columns, with IF NOT
 * EXISTS, so they can run more than once. The shared Key clause binds $1 to $4 as mabn, makb,
 * macls and ngaykcb. Each method therefore passes those values in that order, even where its own
 * parameters list ngaykcb before macls.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class PsHinhAnhAdapter
    {
        /// <summary>
        /// Clauses appended after this number their own parameters from $5.
        /// </summary>
        private const string Key = " WHERE mabn = $1 AND makb = $2 AND macls = $3 AND ngaykcb = $4";

        public bool CheckChon()
        {
            return DataProvider.ColumnExists("pshinhanh", "chon");
        }

        public void CreateChon()
        {
            // Rows that already exist get false, so GetDICOM returns none of them until they are
            // marked.
            DataProvider.ExecuteNonQuery("ALTER TABLE pshinhanh ADD COLUMN IF NOT EXISTS chon boolean NOT NULL DEFAULT false");
        }

        public void CreateNgayCD()
        {
            DataProvider.ExecuteNonQuery("ALTER TABLE pshinhanh ADD COLUMN IF NOT EXISTS ngaycd timestamp");
        }

        public void Delete(Entity.PsHinhAnh objPsHinhAnh)
        {
            // Forwards the entity's stt, so only that one image is removed, not the whole exam's.
            Delete(objPsHinhAnh.mabn, objPsHinhAnh.makb, objPsHinhAnh.ngaykcb, objPsHinhAnh.macls, objPsHinhAnh.stt);
        }

        public void Delete(string mabn, string makb, DateTime ngaykcb, string macls)
        {
            // Without stt, this removes every image of the exam.
            DataProvider.ExecuteNonQuery("DELETE FROM pshinhanh" + Key, mabn, makb, macls, ngaykcb);
        }

        public void Delete(string mabn, string makb, DateTime ngaykcb, string macls, decimal stt)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM pshinhanh" + Key + " AND stt = $5", mabn, makb, macls, ngaykcb, stt);
        }

        public bool Exists(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            // EXISTS always yields one boolean row, which is what the cast relies on.
            return (bool)DataProvider.GetScalar("SELECT EXISTS (SELECT 1 FROM pshinhanh" + Key + ")", mabn, makb, macls, ngaykcb);
        }

        // The images chosen to send as DICOM.
        public DataTable GetDICOM(string mabn, string makb, string macls, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT * FROM pshinhanh" + Key + " AND chon ORDER BY stt", mabn, makb, macls, ngaykcb);
        }

        public DataTable GetDataBy(string mabn, string makb, DateTime ngaykcb, string macls, string thangkt, string namkt)
        {
            // The period in $5 and $6 narrows rows that already match the exam's key.
            return DataProvider.GetTable("SELECT * FROM pshinhanh" + Key + " AND thangkt = $5 AND namkt = $6 ORDER BY stt", mabn, makb, macls, ngaykcb, thangkt, namkt);
        }

        public void Insert(Entity.PsHinhAnh objPsHinhAnh)
        {
            // A ngaycd equal to DateTime.MinValue is stored as NULL rather than as a date.
            DataProvider.ExecuteNonQuery("INSERT INTO pshinhanh (mabn, makb, macls, ngaykcb, stt, hinhanh, chon, ngaycd, thangkt, namkt) VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10)",
                objPsHinhAnh.mabn, objPsHinhAnh.makb, objPsHinhAnh.macls, objPsHinhAnh.ngaykcb, objPsHinhAnh.stt, objPsHinhAnh.hinhanh, objPsHinhAnh.chon,
                objPsHinhAnh.ngaycd == DateTime.MinValue ? null : (object)objPsHinhAnh.ngaycd, objPsHinhAnh.thangkt, objPsHinhAnh.namkt);
        }
    }
}
