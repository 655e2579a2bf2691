/*
 * Checks that the blue theme, applied to a grid, creates every named style the forms look up.
 */
using C1.Win.C1FlexGrid;
using SyvaZa;
using SyvaZa.Themes.Blue;
using Xunit;

namespace Backend.Tests
{
    public class ThemeTests
    {
        [Fact]
        public void BlueThemeGivesGridTheNamedStylesTheFormsRead()
        {
            Assert.IsType<BlueColorTheme>(ThemeManager.CurrentTheme);
            using (var grid = new C1FlexGrid())
            {
                ThemeManager.Grid(grid);
                foreach (var name in new[] { "NormalPositive", "NormalNegative", "AlternatePositive", "FrozenNegative", "ButtonPassive", "ButtonPressed" })
                    Assert.NotNull(grid.Styles[name]);
                // The style must hold the theme's own font object, not a copy.
                Assert.Same(ThemeManager.CurrentTheme.NormalPositiveGridFont, grid.Styles["NormalPositive"].Font);
            }
        }
    }
}
