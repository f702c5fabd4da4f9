/*
 * Holds the strings mabn, makb and maba and a decimal tamung, with no logic.
 */
namespace DALCLS.Entity
{
    public class CongNo
    {
        public string mabn { get; set; }
        public string makb { get; set; }
        public string maba { get; set; }
        public decimal tamung { get; set; }
    }
}
