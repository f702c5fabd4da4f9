/*
 * Lists the dmtgtv catalogue, code and name, ordered by code.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class TGTVAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT matgtv, tentgtv FROM dmtgtv ORDER BY matgtv");
        }
    }
}
