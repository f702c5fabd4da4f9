/*
 * Reads every row of dmppvc, its code and name, ordered by code.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class PPVCAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT mappvc, tenppvc FROM dmppvc ORDER BY mappvc");
        }
    }
}
