/*
 * Holds mabn, makb, macls, ngaykcb and ketqua, the same column names that ViSinhAdapter uses for
 * visinh.
 */
using System;

namespace DALCLS.Entity
{
    public class KqXetNghiem
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string ketqua { get; set; }
    }
}
