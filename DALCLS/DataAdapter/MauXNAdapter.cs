/*
 * Maintains the mauxn table of sample codes and names, keyed by mamau. It also reads from
 * quidoimau how much of which chemical each sample uses.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class MauXNAdapter
    {
        public void Delete(Entity.MauXN objMauXN)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM mauxn WHERE mamau = $1", objMauXN.mamau);
        }

        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT mamau, tenmau FROM mauxn ORDER BY mamau");
        }

        public DataTable GetDataBy(object filter)
        {
            // A null filter throws when ToString is called on it, and a code with no row yields an
            // empty table.
            return DataProvider.GetTable("SELECT mamau, tenmau FROM mauxn WHERE mamau = $1", filter.ToString());
        }

        public DataTable GetDinhNghiaHoaChat()
        {
            // The inner join on mauxn drops conversions of unknown samples, while the left join on
            // dmthuoc keeps rows whose item is missing from the drug list, with a null name and
            // unit.
            return DataProvider.GetTable("SELECT q.mamau, m.tenmau, q.mahh, t.tenhh, t.dvt, q.soluong FROM quidoimau q JOIN mauxn m ON m.mamau = q.mamau"
                + " LEFT JOIN dmthuoc t ON t.mahh = q.mahh ORDER BY q.mamau, q.mahh");
        }

        public void Insert(Entity.MauXN objMauXN)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO mauxn (mamau, tenmau) VALUES ($1, $2)", objMauXN.mamau, objMauXN.tenmau);
        }

        public void Update(Entity.MauXN objMauXN)
        {
            DataProvider.ExecuteNonQuery("UPDATE mauxn SET tenmau = $2 WHERE mamau = $1", objMauXN.mamau, objMauXN.tenmau);
        }
    }
}
