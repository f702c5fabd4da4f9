/*
 * Maps a DmPhim entity onto the dmphim table, with maphim as the key for delete, lookup and
 * update. Insert and Update write tenphim and kichthuoc from the same entity fields. Each method
 * runs one statement, and the class holds no state.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmPhimAdapter
    {
        public void Delete(Entity.DmPhim objDmPhim)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM dmphim WHERE maphim = $1", objDmPhim.maphim);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM dmphim ORDER BY maphim");
        }

        public DataTable GetDataBy(object filter)
        {
            // filter.ToString() throws on a null filter before the query runs.
            return DataProvider.GetTable("SELECT * FROM dmphim WHERE maphim = $1", filter.ToString());
        }

        public void Insert(Entity.DmPhim objDmPhim)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO dmphim (maphim, tenphim, kichthuoc) VALUES ($1, $2, $3)", objDmPhim.maphim, objDmPhim.tenphim, objDmPhim.kichthuoc);
        }

        public void Update(Entity.DmPhim objDmPhim)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmphim SET tenphim = $2, kichthuoc = $3 WHERE maphim = $1", objDmPhim.maphim, objDmPhim.tenphim, objDmPhim.kichthuoc);
        }
    }
}
