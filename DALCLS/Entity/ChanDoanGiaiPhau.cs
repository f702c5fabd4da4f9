/*
 * Pairs two string properties, macd and tencd, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class ChanDoanGiaiPhau
    {
        public string macd { get; set; }
        public string tencd { get; set; }
    }
}
