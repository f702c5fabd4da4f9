/*
 * Holds the strings sohd and macls and the decimals soluong and dongia.
 */
namespace DALCLS.Entity
{
    public class PsHDXNCLS
    {
        public string sohd { get; set; }
        public string macls { get; set; }
        public decimal soluong { get; set; }
        public decimal dongia { get; set; }
    }
}
