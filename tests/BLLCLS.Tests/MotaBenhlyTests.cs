/*
 * Checks MotaBenhly templates, which are kept under a parent code macha with an stt order.
 * GetMaxBy gives the next code and GetMaxSTT the highest stt under a parent.
 */
using System.Data;
using DALCLS;
using Xunit;

namespace BLLCLS.Tests
{
    [Collection("Database")]
    public class MotaBenhlyTests
    {
        private readonly MotaBenhly objMotaBenhly = new MotaBenhly();

        private void Add(string mamt, string macha, decimal stt)
        {
            objMotaBenhly.motabenhly = new DALCLS.Entity.DmMotaBenhly { mamt = mamt, tenmt = "Mô tả " + mamt, macha = macha, stt = stt };
            objMotaBenhly.Add();
        }

        [Fact]
        public void KeepsTemplatesUnderAParentInOrder()
        {
            objMotaBenhly.Add("MT", "Đại thể", "");
            Add("MT001", "MT", 1);
            // GetMaxBy gives MT002, and its stt is the current highest, 1, plus one.
            Add(objMotaBenhly.GetMaxBy("MT"), "MT", objMotaBenhly.GetMaxSTT("MT") + 1);
            // Swaps the two: MT001 goes to 2 and MT002 to 1.
            objMotaBenhly.Order("MT", "MT001", 2, "MT002", 1);
            // With a null parent, MT becomes 3 at the root, while MT001 keeps 2 under MT.
            objMotaBenhly.Order(null, "MT", 3, "MT001", 9);
            Assert.Equal(3m, objMotaBenhly.GetMaxSTT(""));

            // The cast picks the GetData overload that takes object.
            DataTable dt = objMotaBenhly.GetData((object)"MT");
            Assert.Equal("MT002", dt.Rows[0]["mamt"]);
            Assert.Equal("MT001", dt.Rows[1]["mamt"]);
            Assert.Equal(2m, objMotaBenhly.GetMaxSTT("MT"));
            Assert.Equal("Đại thể", objMotaBenhly.GetTenMT("MT"));
        }

        [Fact]
        public void ARemovedTemplateIsHiddenAndLogged()
        {
            Add("MX001", "MX", 1);
            // UpdateXoa acts on the current motabenhly, MX001, hiding it while its name stays
            // readable.
            objMotaBenhly.UpdateXoa("tk-mt", "MAY01");

            Assert.False(objMotaBenhly.Exists("MX001"));
            Assert.Empty(objMotaBenhly.GetDataBy("MX001").Rows);
            Assert.Equal("Mô tả MX001", objMotaBenhly.GetTenMT("MX001"));
            Assert.Equal("UpdateXoa", DataProvider.GetScalar("SELECT tacvu FROM nhatky WHERE taikhoan = 'tk-mt'"));
            // A parent with no children gives 0.
            Assert.Equal(0m, objMotaBenhly.GetMaxSTT("KHONGCO"));
        }
    }
}
