/*
 * Reads every dmdvt row's code and name, sorted by name rather than code.
 */
using System.Data;

namespace DALCLS.DataAdapter
{
    public class DmDVTAdapter
    {
        public DataTable GetData()
        {
            return DataProvider.GetTable("SELECT madvt, tendvt FROM dmdvt ORDER BY tendvt");
        }
    }
}
