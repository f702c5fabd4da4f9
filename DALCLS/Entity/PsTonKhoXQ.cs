/*
 * Holds the thangkt and namkt pair, a string maphim, and four decimals, tondau, nhap, xuat and
 * toncuoi, each set on its own.
 */
namespace DALCLS.Entity
{
    public class PsTonKhoXQ
    {
        public string thangkt { get; set; }
        public string namkt { get; set; }
        public string maphim { get; set; }
        public decimal tondau { get; set; }
        public decimal nhap { get; set; }
        public decimal xuat { get; set; }
        public decimal toncuoi { get; set; }
    }
}
