/*
 * Carries four string properties and a decimal pacs, with no behaviour or validation.
 */
namespace DALCLS.Entity
{
    public class CauHinhCLS
    {
        public string madv { get; set; }
        public string maphong { get; set; }
        public string tenmay { get; set; }
        public string macls { get; set; }
        public decimal pacs { get; set; }
    }
}
