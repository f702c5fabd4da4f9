/*
 * Holds the strings mamau and mahh and the decimals soluong and dungluong.
 */
namespace DALCLS.Entity
{
    public class QuiDoiMau
    {
        public string mamau { get; set; }
        public string mahh { get; set; }
        public decimal soluong { get; set; }
        public decimal dungluong { get; set; }
    }
}
