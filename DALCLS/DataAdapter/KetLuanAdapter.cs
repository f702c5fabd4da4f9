/*
 * Stores ketluan rows keyed by maketluan, each holding noidung for a pair of manv and macls.
 * Insert takes the key from the entity, while Insert2 first fills it from DataProvider.NextCode
 * and then runs the same insert.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class KetLuanAdapter
    {
        private const string Them = "INSERT INTO ketluan (maketluan, manv, macls, noidung) VALUES ($1, $2, $3, $4)";

        public void Delete(Entity.KetLuan objKetLuan)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM ketluan WHERE maketluan = $1", objKetLuan.maketluan);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT * FROM ketluan ORDER BY maketluan");
        }

        public DataTable GetDataBy(object filter)
        {
            return DataProvider.GetTable("SELECT * FROM ketluan WHERE maketluan = $1", filter.ToString());
        }

        public DataTable GetDataBy(string manv, string macls)
        {
            // Returns every row for the pair of manv and macls, ordered by maketluan.
            return DataProvider.GetTable("SELECT * FROM ketluan WHERE manv = $1 AND macls = $2 ORDER BY maketluan", manv, macls);
        }

        public void Insert(Entity.KetLuan objKetLuan)
        {
            DataProvider.ExecuteNonQuery(Them, objKetLuan.maketluan, objKetLuan.manv, objKetLuan.macls, objKetLuan.noidung);
        }

        // Inserts the template under a new code, KL then a sequence, and returns the code.
        public string Insert2(Entity.KetLuan objKetLuan)
        {
            // The entity is changed in place, so the caller's object holds the new code even if
            // the insert that follows throws.
            objKetLuan.maketluan = DataProvider.NextCode("ketluan", "maketluan", "KL");
            Insert(objKetLuan);
            return objKetLuan.maketluan;
        }

        public void Update(Entity.KetLuan objKetLuan)
        {
            DataProvider.ExecuteNonQuery("UPDATE ketluan SET manv = $2, macls = $3, noidung = $4 WHERE maketluan = $1",
                objKetLuan.maketluan, objKetLuan.manv, objKetLuan.macls, objKetLuan.noidung);
        }
    }
}
