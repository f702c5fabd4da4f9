/*
 * Appends one audit row to nhatky, recording when, which account and workstation, which table,
 * which action and what content.
 */
namespace DALCLS.DataAdapter
{
    public class NhatKyAdapter
    {
        public void Insert(Entity.NhatKy objNhatKy)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO nhatky (ngay, taikhoan, tenmay, tenbang, tacvu, noidung) VALUES ($1, $2, $3, $4, $5, $6)",
                objNhatKy.ngay, objNhatKy.taikhoan, objNhatKy.tenmay, objNhatKy.tenbang, objNhatKy.tacvu, objNhatKy.noidung);
        }
    }
}
