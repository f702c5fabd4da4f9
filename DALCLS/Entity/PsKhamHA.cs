/*
 * Holds one flat record of twenty-two properties: sixteen strings, the DateTimes ngaykcb and
 * ngaycd, the decimals noitru, soluong_phim and lanchup, and an int layso. Nothing links ketluan
 * to ketluan_plaintext, so code that sets one has to set the other itself. The fields mabl, maphim
 * and mabt share their names with the first fields of DmBenhLy, DmPhim and DmBatThuong.
 */
using System;

namespace DALCLS.Entity
{
    public class PsKhamHA
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string macls { get; set; }
        public DateTime ngaykcb { get; set; }
        public string maba { get; set; }
        public decimal noitru { get; set; }
        public DateTime ngaycd { get; set; }
        public string manv_th { get; set; }
        public string diung { get; set; }
        public string divat { get; set; }
        public string mota { get; set; }
        public string ketluan { get; set; }
        public string ketluan_plaintext { get; set; }
        public string loidan { get; set; }
        public string mabl { get; set; }
        public string maphim { get; set; }
        public decimal soluong_phim { get; set; }
        public string mabt { get; set; }
        public decimal lanchup { get; set; }
        public int layso { get; set; }
        public string thangkt { get; set; }
        public string namkt { get; set; }
    }
}
