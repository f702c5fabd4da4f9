/*
 * Pairs two string properties, maloai and tenloai, with no behaviour.
 */
namespace DALCLS.Entity
{
    public class DmLoaiKhoQL
    {
        public string maloai { get; set; }
        public string tenloai { get; set; }
    }
}
