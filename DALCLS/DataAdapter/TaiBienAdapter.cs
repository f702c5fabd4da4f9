/*
 * Lists the dmtaibien catalogue, code and name, ordered by code.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class TaiBienAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT matb, tentb FROM dmtaibien ORDER BY matb");
        }
    }
}
