/*
 * Pairs two string properties, maloai and mamay, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class LoaiCLSMaMay
    {
        public string maloai { get; set; }
        public string mamay { get; set; }
    }
}
