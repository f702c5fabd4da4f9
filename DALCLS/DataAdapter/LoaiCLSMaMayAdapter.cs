/*
 * Maintains loaiclsmamay, which ties a service kind maloai to a machine code mamay. Updates and
 * deletes find the row by maloai alone, and reads join each row to its kind name.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class LoaiCLSMaMayAdapter
    {
        public void Delete(Entity.LoaiCLSMaMay objLoaiCLSMaMay)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM loaiclsmamay WHERE maloai = $1", objLoaiCLSMaMay.maloai);
        }

        public DataTable GetData()
        {
            // The left join keeps mappings whose kind is missing from dmloaicls, with a null
            // tenloai.
            return DataProvider.GetTable("SELECT m.maloai, l.tenloai, m.mamay FROM loaiclsmamay m LEFT JOIN dmloaicls l ON l.maloai = m.maloai ORDER BY m.maloai");
        }

        public void Insert(Entity.LoaiCLSMaMay objLoaiCLSMaMay)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO loaiclsmamay (maloai, mamay) VALUES ($1, $2)", objLoaiCLSMaMay.maloai, objLoaiCLSMaMay.mamay);
        }

        public void Update(Entity.LoaiCLSMaMay objLoaiCLSMaMay)
        {
            DataProvider.ExecuteNonQuery("UPDATE loaiclsmamay SET mamay = $2 WHERE maloai = $1", objLoaiCLSMaMay.maloai, objLoaiCLSMaMay.mamay);
        }
    }
}
