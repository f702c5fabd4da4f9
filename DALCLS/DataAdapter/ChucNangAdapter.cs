/*
 * Adds a function name to chucnang and silently skips a conflicting row.
 */
namespace DALCLS.DataAdapter
{
    public class ChucNangAdapter
    {
        public void Insert(string surgery)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chucnang (tenchucnang) VALUES ($1) ON CONFLICT DO NOTHING", surgery);
        }
    }
}
