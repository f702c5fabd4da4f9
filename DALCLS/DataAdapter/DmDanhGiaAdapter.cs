/*
 * Maintains the dmdanhgia list of codes and names: it reads all rows or one, and inserts, renames
 * or deletes a row by madg. Update keeps madg as the key and changes only tendg. GetDataBy has no
 * ordering because it asks for one code, which it binds as text.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmDanhGiaAdapter
    {
        public void Delete(Entity.DmDanhGia objDmDanhGia)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM dmdanhgia WHERE madg = $1", objDmDanhGia.madg);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT madg, tendg FROM dmdanhgia ORDER BY madg");
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT madg, tendg FROM dmdanhgia WHERE madg = $1", filter.ToString());
        }

        public void Insert(Entity.DmDanhGia objDmDanhGia)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmdanhgia (madg, tendg) VALUES ($1, $2)", objDmDanhGia.madg, objDmDanhGia.tendg);
        }

        public void Update(Entity.DmDanhGia objDmDanhGia)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmdanhgia SET tendg = $2 WHERE madg = $1", objDmDanhGia.madg, objDmDanhGia.tendg);
        }
    }
}
