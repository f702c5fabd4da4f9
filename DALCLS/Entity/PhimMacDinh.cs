/*
 * Holds the strings macls, maphim and loai and the decimals soluong and lanchup.
 */
namespace DALCLS.Entity
{
    public class PhimMacDinh
    {
        public string macls { get; set; }
        public string maphim { get; set; }
        public decimal soluong { get; set; }
        public decimal lanchup { get; set; }
        public string loai { get; set; }
    }
}
