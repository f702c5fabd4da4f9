/*
 * Holds the strings sohd and mahh and a decimal soluong, with no logic.
 */
namespace DALCLS.Entity
{
    public class DuTruCT
    {
        public string sohd { get; set; }
        public string mahh { get; set; }
        public decimal soluong { get; set; }
    }
}
