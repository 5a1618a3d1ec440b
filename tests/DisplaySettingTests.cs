/*
 * Checks DisplaySetting orientation changes, and that refused values leave the orientation as it
 * was.
 */
using Xunit;

namespace ScreenRotator
{
    public class DisplaySettingTests
    {
        [Fact]
        public void RotatesThePrimaryDisplayHalfATurn()
        {
            // Precondition: the display must already be at DMDO_90, or the test fails here.
            Assert.Equal(DisplaySetting.DMDO_90, DisplaySetting.GetCurrentOrientation());
            Assert.True(DisplaySetting.SetOrientation(DisplaySetting.DMDO_270));
            Assert.Equal(DisplaySetting.DMDO_270, DisplaySetting.GetCurrentOrientation());
            // Values just past either end of the orientation range must be refused.
            Assert.False(DisplaySetting.SetOrientation(4));
            Assert.False(DisplaySetting.SetOrientation(-1));
            Assert.Equal(DisplaySetting.DMDO_270, DisplaySetting.GetCurrentOrientation());
        }
    }
}
