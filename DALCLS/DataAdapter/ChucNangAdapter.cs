namespace DALCLS.DataAdapter
{
    public class ChucNangAdapter
    {
        // Adds the function where it is missing.
        public void Insert(string surgery)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO chucnang (tenchucnang) VALUES ($1) ON CONFLICT DO NOTHING", surgery);
        }
    }
}
