/*
 * Holds the strings mabn, makb, macls and mamau, a DateTime ngaykcb, an int laymau and a decimal
 * sdmau. mamau is also a field of MauXN and QuiDoiMau.
 */
using System;

namespace DALCLS.Entity
{
    public class PsMauXN
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public DateTime ngaykcb { get; set; }
        public string macls { get; set; }
        public string mamau { get; set; }
        public int laymau { get; set; }
        public decimal sdmau { get; set; }
    }
}
