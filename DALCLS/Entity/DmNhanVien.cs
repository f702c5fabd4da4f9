/*
 * Holds four strings; manv is also a field of VietTat, KetLuan and LichTruc.
 */
namespace DALCLS.Entity
{
    public class DmNhanVien
    {
        public string manv { get; set; }
        public string holot { get; set; }
        public string ten { get; set; }
        public string taikhoan { get; set; }
    }
}
