/*
 * Carries eleven string properties, an int gioitinh and two decimals, dongia and stt, with no
 * validation. Unset strings stay null and unset numbers stay zero.
 */
namespace DALCLS.Entity
{
    public class DmCLS
    {
        public string macls { get; set; }
        public string tencls { get; set; }
        public string maloai { get; set; }
        public string macls37 { get; set; }
        public string macls_byt { get; set; }
        public string tenrutgon { get; set; }
        public string dvt { get; set; }
        public string trisobt { get; set; }
        public int gioitinh { get; set; }
        public string macha { get; set; }
        public string maloaipt { get; set; }
        public decimal dongia { get; set; }
        public string maphong { get; set; }
        public decimal stt { get; set; }
    }
}
