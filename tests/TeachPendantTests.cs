using System.Linq;
using AbbRapid.TeachPendant;
using Xunit;

namespace AbbRapid.Tests
{
    public class TeachPendantTests
    {
        [Fact]
        public void HostOpensTheTeachPendantWithTheOperationLoaded()
        {
            CUiAbbRapidTeachPendant form = Cell.Open();

            Assert.True(form.Visible);
            Assert.Equal(new[] { "weld_part", "approach", "seam_start", "seam_end", "brush", "retract" },
                         Cell.List(form).Items.Cast<dynamic>().Select(i => (string)i.Name));
            Assert.Equal("approach", form.Text);
            Assert.Contains("Speed Data=v1000", Cell.Rows(form.MotionParamsControl));
            form.Close();
        }
    }
}
