/*
 * Holds the strings mabn, makb, maphong and kho, a decimal stt, a DateTime ngaydk and the thangkt
 * and namkt pair. Here stt is a decimal, while in GoiBenh it is an int.
 */
using System;

namespace DALCLS.Entity
{
    public class PsSttCLS
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maphong { get; set; }
        public string kho { get; set; }
        public decimal stt { get; set; }
        public DateTime ngaydk { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
