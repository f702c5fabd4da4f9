/*
 * Holds the strings sohd, makh and madv, a DateTime ngayhd, and the thangkt and namkt pair.
 */
using System;

namespace DALCLS.Entity
{
    public class PsHDXN
    {
        public string sohd { get; set; }
        public string makh { get; set; }
        public string madv { get; set; }
        public DateTime ngayhd { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
