/*
 * Holds the strings manhom and tennhom and a decimal toida, with no logic.
 */
namespace DALCLS.Entity
{
    public class DmNhomThucHienHA
    {
        public string manhom { get; set; }
        public string tennhom { get; set; }
        public decimal toida { get; set; }
    }
}
