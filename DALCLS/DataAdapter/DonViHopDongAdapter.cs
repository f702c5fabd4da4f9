/*
 * Lists dmdonvihd sorted by tendvhd, and overwrites the password of one madvhd with the given
 * value, which is bound as $2.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DonViHopDongAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT madvhd, tendvhd FROM dmdonvihd ORDER BY tendvhd");
        }

        public void UpdatePassword(string madvhd, string password)
        {
            DataProvider.ExecuteNonQuery("UPDATE dmdonvihd SET password = $2 WHERE madvhd = $1", madvhd, password);
        }
    }
}
