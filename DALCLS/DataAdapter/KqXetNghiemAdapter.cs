/*
 * Reads the test results of one visit on one day, each joined to its service name, ordered by
 * service code.
 */
using System;
using System.Data;

namespace DALCLS.DataAdapter
{
    public class KqXetNghiemAdapter
    {
        public DataTable GetData(string makb, DateTime ngaykcb)
        {
            return DataProvider.GetTable("SELECT k.*, c.tencls FROM kqxetnghiem k LEFT JOIN dmcls c ON c.macls = k.macls WHERE k.makb = $1 AND k.ngaykcb = $2 ORDER BY k.macls",
                makb, ngaykcb);
        }
    }
}
