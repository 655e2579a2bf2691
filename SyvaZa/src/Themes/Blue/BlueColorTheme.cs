/*
 * Builds the blue theme by running the BaseTheme constructor and then overwriting its appearance
 * properties with fixed fonts, colors, images and brushes. Every image is decoded from a resource
 * embedded in the assembly held by ThemeManager.myAssembly, so that field must be non-null before
 * a BlueColorTheme is created. WinForms and grid properties take System.Drawing values with
 * C1FlexGrid or WinForms layout enums, while chart properties take WPF colors and brushes. Both
 * System.Drawing and System.Windows.Media define Color and Brushes, so the aliases make bare Color
 * mean System.Drawing.Color and bare Brushes mean the WPF one, and WPF colors are written out in
 * full.
 */
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Windows.Media;
using Color = System.Drawing.Color;
using Brushes = System.Windows.Media.Brushes;

namespace SyvaZa.Themes.Blue
{
    /// <summary>
    /// Declares only a constructor; every value it sets is a BaseTheme member, and each new
    /// instance reads every resource stream and decodes all its images again.
    /// </summary>
    public class BlueColorTheme : BaseTheme
    {
        /// <summary>
        /// base() runs before this body, so Icon16 must already exist when the assignments below
        /// index it. Anything BaseTheme assigns to the same properties is overwritten here, and
        /// properties this constructor skips keep their BaseTheme values.
        /// </summary>
        public BlueColorTheme()
            : base()
        {
            _name = "Blue";

         #region Default Values setters

        // Font(string, float, FontStyle) measures size in points, so the 8F used across this theme
        // means 8-point Tahoma; each assignment creates its own Font object rather than sharing
        // one.
        FormFont = new Font("Tahoma", 8F, FontStyle.Regular);
        FormForeColor = Color.Black;
        // The three-argument Color.FromArgb takes red, green and blue with alpha fixed at 255, so
        // (207, 218, 231) is an opaque light blue; the same triple reappears for
        // BrokerStatusBackColor and the WPF ChartPanelBackground so those surfaces match the form.
        FormBackColor = Color.FromArgb(207, 218, 231);
        FormTextBoxBackColor = Color.White;
        FormTextBoxFont = new Font("Tahoma", 8F, FontStyle.Regular);
        FormTextBoxNormalForeColor = Color.Black;
        FormTextBoxPositiveForeColor = Color.Green;
        FormTextBoxNegativeForeColor = Color.Red;

        // (137, 157, 184) is the darker blue shared by header, footer and ChartBackground; the
        // header and footer blocks hold identical values, so keeping them aligned means editing
        // both.
        HeaderBackColor = Color.FromArgb(137,157,184);
        HeaderNormalFont = new Font("Tahoma", 8F, FontStyle.Regular);
        HeaderNormalForeColor = Color.White;
        HeaderPositiveForeColor = Color.LightGreen;
        // Negative header text uses the custom (252, 52, 9) rather than Color.Red as the form text
        // boxes do, and positive uses LightGreen, both drawn over the darker header fill.
        HeaderNegativeForeColor = Color.FromArgb(252, 52, 9);

        FooterBackColor = Color.FromArgb(137,157,184);
        FooterNormalFont = new Font("Tahoma", 8F, FontStyle.Regular);
        FooterNormalForeColor = Color.White;
        FooterPositiveForeColor = Color.LightGreen;
        FooterNegativeForeColor = Color.FromArgb(252, 52, 9);

        // Unlike the other fonts, this one names the unit explicitly as points and passes a GDI
        // character-set byte as its last argument; 15.75F is its size in points.
        LoadingLabelFont = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
        LoadingLabelForeColor = Color.SteelBlue;
        LoadingLabelBackColor = Color.WhiteSmoke;

        // Manifest resource names must match exactly, including case; a name that does not match
        // makes GetManifestResourceStream return null, and new Bitmap then throws
        // ArgumentException, which aborts the whole constructor. The stream is not disposed: a
        // GDI+ Bitmap built from a stream needs that stream open for as long as the Bitmap is
        // used.
        GridRowSelectorImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowSelector.png"));

        FixedGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        FixedGridForeColor = Color.Black;
        // Grid styles use C1FlexGrid's ImageAlignEnum, whereas the plain button styles further
        // down use WinForms ImageLayout; Tile repeats the image across the cell, so a small header
        // strip covers any column width.
        FixedGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridColumnHeader.jpg"));
        FixedGridBackgroundImageLayout = ImageAlignEnum.Tile;
        NormalGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        NormalGridForeColor = Color.Black;
        // gridCellNormal.png is also loaded for the negative and positive variants below; each
        // call decodes a separate Bitmap, so the three styles share a picture but not an object.
        NormalGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellNormal.png"));
        NormalGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // Negative and positive variants differ from the normal cell only in fore color, Red or
        // Green, so a grid can show a value's sign without changing its background.
        NormalNegativeGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        NormalNegativeGridForeColor = Color.Red;
        NormalNegativeGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellNormal.png"));
        NormalNegativeGridBackgroundImageLayout = ImageAlignEnum.Tile;

        NormalPositiveGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        NormalPositiveGridForeColor = Color.Green;
        NormalPositiveGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellNormal.png"));
        NormalPositiveGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // Alternate styles mirror the normal trio on gridCellAlternate.png, giving alternating
        // rows a second background while keeping the same Black, Red and Green text rule.
        AlternateGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        AlternateGridForeColor = Color.Black;
        AlternateGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellAlternate.png"));
        AlternateGridBackgroundImageLayout = ImageAlignEnum.Tile;
            
        AlternateNegativeGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        AlternateNegativeGridForeColor = Color.Red;
        AlternateNegativeGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellAlternate.png"));
        AlternateNegativeGridBackgroundImageLayout = ImageAlignEnum.Tile;

        AlternatePositiveGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        AlternatePositiveGridForeColor = Color.Green;
        AlternatePositiveGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridCellAlternate.png"));
        AlternatePositiveGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // Frozen cells switch to bold; their negative and positive variants below change the text
        // to White and load their own row-header images, instead of coloring the text as the
        // normal and alternate styles do.
        FrozenGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        FrozenGridForeColor = Color.Black;
        FrozenGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowHeader.jpg"));
        FrozenGridBackgroundImageLayout = ImageAlignEnum.Tile;

        FrozenNegativeGridForeColor = Color.White;
        FrozenNegativeGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        FrozenNegativeGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowHeaderNegative.png"));
        FrozenNegativeGridBackgroundImageLayout = ImageAlignEnum.Tile;

        FrozenPositiveGridForeColor = Color.White;
        FrozenPositiveGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        FrozenPositiveGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowHeaderPositive.png"));
        FrozenPositiveGridBackgroundImageLayout = ImageAlignEnum.Tile;

        SectionHeaderGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        SectionHeaderGridForeColor = Color.Black;
        SectionHeaderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridSectionHeader.png"));
        SectionHeaderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // Highlight pairs bold White text with gridRowHighlight.png, unlike the Black text used by
        // most other row styles.
        HighlightGridForeColor = Color.White;
        HighlightGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        HighlightGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowHighlight.png"));
        HighlightGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // The three grid button states, passive, active and pressed, share font, CenterCenter
        // alignment on both axes and White text, and differ only in image, so changing the look of
        // one state means replacing its png.
        ButtonPassiveGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonPassiveGridTextAlign = TextAlignEnum.CenterCenter;
        ButtonPassiveGridForeColor = Color.White;
        ButtonPassiveGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridButtonPassive.png"));
        ButtonPassiveGridBackgroundImageLayout = ImageAlignEnum.Tile;

        ButtonActiveGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonActiveGridTextAlign = TextAlignEnum.CenterCenter;
        ButtonActiveGridForeColor = Color.White;
        ButtonActiveGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridButtonActive.png"));
        ButtonActiveGridBackgroundImageLayout = ImageAlignEnum.Tile;

        ButtonPressedGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonPressedGridTextAlign = TextAlignEnum.CenterCenter;
        ButtonPressedGridForeColor = Color.White;
        ButtonPressedGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridButtonPressed.png"));
        ButtonPressedGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // Order-state styles all use regular Tahoma and tell states apart by text color and image:
        // Blue for open, pending and review-release, Green for filled and replaced, Red for
        // expired, Black for pending-cancel and canceled, DarkGray for pending-replace.
        OpenOrderGridForeColor = Color.Blue;
        OpenOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        OpenOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowOpenOrder.png"));
        OpenOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        FilledOrderGridForeColor = Color.Green;
        FilledOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        FilledOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowFilledOrder.png"));
        FilledOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        ExpiredOrderGridForeColor = Color.Red;
        ExpiredOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ExpiredOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowExpiredOrder.png"));
        ExpiredOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        PendingOrderGridForeColor = Color.Blue;
        PendingOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        PendingOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowPendingOrder.png"));
        PendingOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        PendingCancelGridForeColor = Color.Black;
        PendingCancelGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        PendingCancelGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowPendingCancel.png"));
        PendingCancelGridBackgroundImageLayout = ImageAlignEnum.Tile;

        CanceledOrderGridForeColor = Color.Black;
        CanceledOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        CanceledOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowCanceledOrder.png"));
        CanceledOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        PendingReplaceGridForeColor = Color.DarkGray;
        PendingReplaceGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        PendingReplaceGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowPendingReplace.png"));
        PendingReplaceGridBackgroundImageLayout = ImageAlignEnum.Tile;

        ReplacedOrderGridForeColor = Color.Green;
        ReplacedOrderGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ReplacedOrderGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowReplacedOrder.png"));
        ReplacedOrderGridBackgroundImageLayout = ImageAlignEnum.Tile;

        ReviewReleaseGridForeColor = Color.Blue;
        ReviewReleaseGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ReviewReleaseGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowReviewRelease.png"));
        ReviewReleaseGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // The five LevelTwo styles are identical apart from their numbered images,
        // gridRowLevelTwo1 through gridRowLevelTwo5, so any difference between them comes from the
        // png alone.
        LevelTwo1GridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        LevelTwo1GridForeColor = Color.Black;
        LevelTwo1GridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowLevelTwo1.png"));
        LevelTwo1GridBackgroundImageLayout = ImageAlignEnum.Tile;

        LevelTwo2GridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        LevelTwo2GridForeColor = Color.Black;
        LevelTwo2GridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowLevelTwo2.png"));
        LevelTwo2GridBackgroundImageLayout = ImageAlignEnum.Tile;

        LevelTwo3GridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        LevelTwo3GridForeColor = Color.Black;
        LevelTwo3GridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowLevelTwo3.png"));
        LevelTwo3GridBackgroundImageLayout = ImageAlignEnum.Tile;

        LevelTwo4GridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        LevelTwo4GridForeColor = Color.Black;
        LevelTwo4GridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowLevelTwo4.png"));
        LevelTwo4GridBackgroundImageLayout = ImageAlignEnum.Tile;

        LevelTwo5GridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        LevelTwo5GridForeColor = Color.Black;
        LevelTwo5GridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowLevelTwo5.png"));
        LevelTwo5GridBackgroundImageLayout = ImageAlignEnum.Tile;

        // General news uses the light row image; the hot, symbol and all-news styles below share
        // gridRowNewsDark.png and bold text and differ only by color: Red, Blue and Black.
        NewsGeneralGridFont = new Font("Tahoma", 8F, FontStyle.Regular);
        NewsGeneralGridForeColor = Color.Black;
        NewsGeneralGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowNewsLight.png"));
        NewsGeneralGridBackgroundImageLayout = ImageAlignEnum.Tile;

        NewsHotGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        NewsHotGridForeColor = Color.Red;
        NewsHotGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowNewsDark.png"));
        NewsHotGridBackgroundImageLayout = ImageAlignEnum.Tile;

        NewsSymbolGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        NewsSymbolGridForeColor = Color.Blue;
        NewsSymbolGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowNewsDark.png"));
        NewsSymbolGridBackgroundImageLayout = ImageAlignEnum.Tile;

        NewsAllGridFont = new Font("Tahoma", 8F, FontStyle.Bold);
        NewsAllGridForeColor = Color.Black;
        NewsAllGridBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.gridRowNewsDark.png"));
        NewsAllGridBackgroundImageLayout = ImageAlignEnum.Tile;

        // These non-grid button values use WinForms ContentAlignment and ImageLayout rather than
        // C1FlexGrid's TextAlignEnum and ImageAlignEnum, so their properties are typed differently
        // from the grid button ones above even though the values look the same.
        ButtonPassiveFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonPassiveTextAlign = ContentAlignment.MiddleCenter;
        ButtonPassiveForeColor = Color.White;
        ButtonPassiveBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.buttonPassive.png"));
        ButtonPassiveBackgroundImageLayout = ImageLayout.Tile;

        ButtonActiveFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonActiveTextAlign = ContentAlignment.MiddleCenter;
        ButtonActiveForeColor = Color.White;
        ButtonActiveBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.buttonActive.png"));
        ButtonActiveBackgroundImageLayout = ImageLayout.Tile;

        ButtonPressedFont = new Font("Tahoma", 8F, FontStyle.Regular);
        ButtonPressedTextAlign = ContentAlignment.MiddleCenter;
        ButtonPressedForeColor = Color.White;
        ButtonPressedBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.buttonPressed.png"));
        ButtonPressedBackgroundImageLayout = ImageLayout.Tile;

        // Watch-list images come in a normal and a selected version with no font or color, so the
        // selected state is shown by background alone.
        WatchListBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.WL.png"));
        WatchListSelectedBackgroundImage = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.WLSelected.png"));

        // From here on the chart values are WPF (System.Windows.Media) types, not System.Drawing,
        // because the chart is rendered with WPF. Down and volume use the same Red.
        ChartUpColor = Colors.Green;
        ChartDownColor = Colors.Red;
        ChartVolumeColor = Colors.Red;
        // Brushes resolves to the WPF alias here, so this is a System.Windows.Media brush, unlike
        // any value assigned above.
        ChartFontForeground = Brushes.Yellow;
        // WPF Color.FromRgb is opaque, and these two brushes reuse the header blue and form blue,
        // (137, 157, 184) and (207, 218, 231), so the chart matches the WinForms surfaces around
        // it.
        ChartBackground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(137, 157, 184));
        ChartPanelBackground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(207, 218, 231));
        // WPF FromArgb takes alpha first: 80 of 255 is about 31% opacity, so grid lines are the
        // header blue faded over the chart background.
        ChartGridStroke = new SolidColorBrush(System.Windows.Media.Color.FromArgb(80, 137, 157, 184));

        // LinearGradientBrush(start, end, angle) with 90 degrees runs top to bottom; the track has
        // the same color at both ends, so it draws flat while still being a gradient brush like
        // the thumb and buttons.
        ChartScrollerTrackBackground = new LinearGradientBrush(System.Windows.Media.Color.FromRgb(207, 218, 231), System.Windows.Media.Color.FromRgb(207, 218, 231), 90);
        // The thumb fades from dark blue (48, 91, 156) at the top to the light form blue at the
        // bottom, and the track buttons go from the header blue down to that dark blue.
        ChartScrollerThumbButtonBackground = new LinearGradientBrush(System.Windows.Media.Color.FromRgb(48, 91, 156), System.Windows.Media.Color.FromRgb(207, 218, 231), 90);
        ChartScrollerTrackButtonsBackground = new LinearGradientBrush(System.Windows.Media.Color.FromRgb(137, 157, 184), System.Windows.Media.Color.FromRgb(48, 91, 156), 90);

        // FontFamily is fully qualified because System.Drawing also defines FontFamily and no
        // alias covers it; the info panel size is a plain number, 10, not part of a Font object
        // like the WinForms fonts.
        ChartInfoPanelFontFamily = new System.Windows.Media.FontFamily("Tahoma");
        ChartInfoPanelFontSize = 10;
        ChartInfoPanelLabelsForeground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(137, 157, 184));
        // Alpha 220 of 255 is about 86% opacity, so the info panel backgrounds are slightly
        // see-through; labels pair a dark-blue backing with header-blue text, and values pair a
        // header-blue backing with light-blue text.
        ChartInfoPanelLabelsBackground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(220, 48, 91, 156));
        ChartInfoPanelValuesForeground = new SolidColorBrush(System.Windows.Media.Color.FromRgb(207, 218, 231));
        ChartInfoPanelValuesBackground = new SolidColorBrush(System.Windows.Media.Color.FromArgb(220, 137, 157, 184));

        // BrokerStatusPanelBackground is a System.Drawing Bitmap, back on the WinForms side after
        // the WPF chart values.
        BrokerStatusPanelBackground = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.brokerStatusPanel.png"));
        #endregion

        #region Icon16 related

        // Icon16 is indexed by casting each IconType to int, so it must hold slots up to the
        // largest value, Close at 15, or these assignments fail; their order does not matter
        // because the index, not the line's position, picks the slot.
        Icon16[(int)IconType.Close] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.close.png"));
        Icon16[(int)IconType.Reconnect] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.reconnect.png"));
        Icon16[(int)IconType.AccountInfo] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.accountInfo.png"));
        Icon16[(int)IconType.WatchList] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.watchlist.png"));
        Icon16[(int)IconType.TradingPanel] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.tradepanel.png"));
        Icon16[(int)IconType.Balance] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.balance.png"));
        Icon16[(int)IconType.Positions] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.positions.png"));
        // The slot comes from the enum member while file names need not match member names:
        // PendingOrders loads orders.png and EconomicCalendar loads calendar.png.
        Icon16[(int)IconType.PendingOrders] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.orders.png"));
        Icon16[(int)IconType.Transactions] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.transactions.png"));
        Icon16[(int)IconType.StreamingNews] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.streamingNews.png"));
        Icon16[(int)IconType.Indices] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.indices.png"));
        Icon16[(int)IconType.EconomicCalendar] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.calendar.png"));
        Icon16[(int)IconType.HistoricNews] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.historicalNews.png"));
        Icon16[(int)IconType.FxMarketReports] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.FXMarketReports.png"));
        Icon16[(int)IconType.PairSettings] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.pairSettings.png"));
        // Mixed-case files such as Help.png and FXMarketReports.png must be named with exactly
        // this casing, since a mismatch yields a null stream.
        Icon16[(int)IconType.Help] = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Icons.Help.png"));
        #endregion

        #region Broker status

        // The status strip background reuses the form's (207, 218, 231) so it matches the window;
        // each connection state then gets its own font, color and image.
        BrokerStatusBackColor = Color.FromArgb(207, 218, 231);
        BrokerStatusDisconnectedFont = new Font("Tahoma", 8F, FontStyle.Regular);
        BrokerStatusDisconnectedForeColor = Color.Black;
        // Disconnected and ServerDisconnected load the same brokerStatusServerDisconnected.png
        // into separate Bitmaps, so the two states look alike; giving Disconnected its own look
        // means pointing its resource name at a different image.
        BrokerStatusDisconnectedBackground = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.brokerStatusServerDisconnected.png"));

        BrokerStatusServerDisconnectedFont = new Font("Tahoma", 8F, FontStyle.Regular);
        BrokerStatusServerDisconnectedForeColor = Color.Black;
        BrokerStatusServerDisconnectedBackground = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.brokerStatusServerDisconnected.png"));

        BrokerStatusConnectingFont = new Font("Tahoma", 8F, FontStyle.Regular);
        BrokerStatusConnectingForeColor = Color.Black;
        // Connecting and Connected differ only in their image; all four states share 8-point
        // regular Tahoma and Black text.
        BrokerStatusConnectingBackground = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.brokerStatusConnecting.png"));

        BrokerStatusConnectedFont = new Font("Tahoma", 8F, FontStyle.Regular);
        BrokerStatusConnectedForeColor = Color.Black;
        BrokerStatusConnectedBackground = new Bitmap(ThemeManager.myAssembly.GetManifestResourceStream("SyvaZa.Themes.Blue.Images.brokerStatusConnected.png"));
        #endregion

        }
    }
}
