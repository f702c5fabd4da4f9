/*
 * Holds six string properties, from maloai to diengiai, with no behaviour; any value left unset
 * stays null.
 */
namespace DALCLS.Entity
{
    public class DmLoaiCLS
    {
        public string maloai { get; set; }
        public string tenloai { get; set; }
        public string tenphieukq { get; set; }
        public string loaimau { get; set; }
        public string makho { get; set; }
        public string diengiai { get; set; }
    }
}
