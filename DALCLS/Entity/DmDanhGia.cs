/*
 * Pairs two string properties, madg and tendg, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class DmDanhGia
    {
        public string madg { get; set; }
        public string tendg { get; set; }
    }
}
