/*
 * Pairs two string properties, madvt and tendvt, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class DmDVT
    {
        public string madvt { get; set; }
        public string tendvt { get; set; }
    }
}
