/*
 * Holds the strings sohd, kyhieu, makh and tenmay, a decimal loai, a DateTime ngay, and the
 * thangkt and namkt pair that ThangKTAdapter methods take as arguments.
 */
using System;

namespace DALCLS.Entity
{
    public class ChungTu
    {
        public string sohd { get; set; }
        public string kyhieu { get; set; }
        public decimal loai { get; set; }
        public string makh { get; set; }
        public DateTime ngay { get; set; }
        public string tenmay { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
