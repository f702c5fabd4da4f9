/*
 * Holds the thangkt and namkt pair, the strings makho, mahh, solo and handung, and five decimals:
 * dongia, tondau, nhap, xuat and toncuoi. No property is derived from another; each keeps whatever
 * value it was given.
 */
namespace DALCLS.Entity
{
    public class PsTonKhoXN
    {
        public string thangkt { get; set; }
        public string namkt { get; set; }
        public string makho { get; set; }
        public string mahh { get; set; }
        public string solo { get; set; }
        public string handung { get; set; }
        public decimal dongia { get; set; }
        public decimal tondau { get; set; }
        public decimal nhap { get; set; }
        public decimal xuat { get; set; }
        public decimal toncuoi { get; set; }
    }
}
