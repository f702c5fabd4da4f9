/*
 * Totals the advances (tamung) of a visit, where IS NOT DISTINCT FROM matches a null maba to rows
 * whose maba is null.
 */
using System;

namespace DALCLS.DataAdapter
{
    public class CongNoAdapter
    {
        public decimal CheckTamUng(string mabn, string makb, string maba)
        {
            return Convert.ToDecimal(DataProvider.GetScalar("SELECT SUM(tamung) FROM congno WHERE mabn = $1 AND makb = $2 AND maba IS NOT DISTINCT FROM $3", mabn, makb, maba));
        }
    }
}
