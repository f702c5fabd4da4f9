/*
 * Holds the strings mabn, makb, macls, mamt and noidung and a DateTime ngaykcb; mamt is also a
 * field of DmMotaBenhly.
 */
using System;

namespace DALCLS.Entity
{
    public class PsMotaBenhly
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string mamt { get; set; }
        public string noidung { get; set; }
    }
}
