/*
 * Holds one visual theme as a flat set of values: fonts, colors, images, alignments and layouts
 * for headers, a broker status panel, C1FlexGrid cell styles, WPF chart parts, forms, buttons,
 * footer, a loading label and 16-pixel icons. The class has no methods or logic; every property
 * has a public getter and an internal setter, so only code in the same assembly can fill in a
 * theme, while any consumer can read it. Values that are never assigned keep their type defaults:
 * null for Font, Image and Brush, Color.Empty for drawing colors, 0 for enums and doubles.
 */
using System.Drawing;
using C1.Win.C1FlexGrid;
using System.Windows.Forms;
using System.Windows;

namespace SyvaZa
{
    /// <summary>
    /// Not sealed or abstract, so it can be used directly or derived from; a derived theme can set
    /// the protected name and, inside the assembly, any property.
    /// </summary>
    public class BaseTheme
    {
        /// <summary>
        /// Backing field for Name; it is protected with no setter, so only a derived class can
        /// assign it, and Name returns null until one does.
        /// </summary>
        protected string _name;

        /// <summary>
        /// Header values pair one back color and one font with three fore colors; nothing here
        /// picks among normal, positive and negative, so that choice lies with whoever reads the
        /// theme.
        /// </summary>
        public Color HeaderBackColor { get; internal set; }
        public Font HeaderNormalFont { get; internal set; }
        public Color HeaderNormalForeColor { get; internal set; }
        public Color HeaderPositiveForeColor { get; internal set; }
        public Color HeaderNegativeForeColor { get; internal set; }

        /// <summary>
        /// A panel background image plus a back color for the broker status area; both may be used
        /// together or either may be null or Color.Empty if unset.
        /// </summary>
        public Image BrokerStatusPanelBackground { get; internal set; }
        public Color BrokerStatusBackColor { get; internal set; }

        /// <summary>
        /// Each broker state below (disconnected, connecting, connected, server disconnected)
        /// repeats the same font, fore color and background image triple, so adding a new state
        /// means adding all three properties in the same shape.
        /// </summary>
        public Font BrokerStatusDisconnectedFont { get; internal set; }
        public Color BrokerStatusDisconnectedForeColor { get; internal set; }
        public Image BrokerStatusDisconnectedBackground { get; internal set; }

        public Font BrokerStatusConnectingFont { get; internal set; }
        public Color BrokerStatusConnectingForeColor { get; internal set; }
        public Image BrokerStatusConnectingBackground { get; internal set; }

        public Font BrokerStatusConnectedFont { get; internal set; }
        public Color BrokerStatusConnectedForeColor { get; internal set; }
        public Image BrokerStatusConnectedBackground { get; internal set; }

        public Font BrokerStatusServerDisconnectedFont { get; internal set; }
        public Color BrokerStatusServerDisconnectedForeColor { get; internal set; }
        public Image BrokerStatusServerDisconnectedBackground { get; internal set; }


        /// <summary>
        /// Watch list images for the normal and selected backgrounds, plus the image for the grid
        /// row selector; all start null.
        /// </summary>
        public Image WatchListBackgroundImage { get; internal set; }
        public Image WatchListSelectedBackgroundImage { get; internal set; }
        public Image GridRowSelectorImage { get; internal set; }

        /// <summary>
        /// From here each grid style is a group of four: Font, ForeColor, BackgroundImage and a
        /// C1FlexGrid ImageAlignEnum for how that image is placed in the cell. Keeping every group
        /// the same shape lets code map one group onto one grid cell style in the same way.
        /// </summary>
        public Font NormalGridFont { get; internal set; }
        public Color NormalGridForeColor { get; internal set; }
        public Image NormalGridBackgroundImage { get; internal set; }
        /// <summary>
        /// ImageAlignEnum comes from C1FlexGrid, not from WinForms, so it fits grid cell styles and
        /// differs from the ImageLayout used for form buttons further down.
        /// </summary>
        public ImageAlignEnum NormalGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Negative and positive variants of the normal style carry their own full set of four
        /// values; none of them falls back to the plain normal group when left unset.
        /// </summary>
        public Font NormalNegativeGridFont { get; internal set; }
        public Color NormalNegativeGridForeColor { get; internal set; }
        public Image NormalNegativeGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NormalNegativeGridBackgroundImageLayout { get; internal set; }

        public Font NormalPositiveGridFont { get; internal set; }
        public Color NormalPositiveGridForeColor { get; internal set; }
        public Image NormalPositiveGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NormalPositiveGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Alternate groups repeat the normal, negative and positive trio for alternating rows,
        /// with the same four values in each group.
        /// </summary>
        public Font AlternateGridFont { get; internal set; }
        public Color AlternateGridForeColor { get; internal set; }
        public Image AlternateGridBackgroundImage { get; internal set; }
        public ImageAlignEnum AlternateGridBackgroundImageLayout { get; internal set; }

        public Font AlternateNegativeGridFont { get; internal set; }
        public Color AlternateNegativeGridForeColor { get; internal set; }
        public Image AlternateNegativeGridBackgroundImage { get; internal set; }
        public ImageAlignEnum AlternateNegativeGridBackgroundImageLayout { get; internal set; }

        public Font AlternatePositiveGridFont { get; internal set; }
        public Color AlternatePositiveGridForeColor { get; internal set; }
        public Image AlternatePositiveGridBackgroundImage { get; internal set; }
        public ImageAlignEnum AlternatePositiveGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Fixed and frozen groups cover the grid's fixed and frozen areas; frozen again has its
        /// own negative and positive variants, while fixed has only one group.
        /// </summary>
        public Font FixedGridFont { get; internal set; }
        public Color FixedGridForeColor { get; internal set; }
        public Image FixedGridBackgroundImage { get; internal set; }
        public ImageAlignEnum FixedGridBackgroundImageLayout { get; internal set; }

        public Font FrozenGridFont { get; internal set; }
        public Color FrozenGridForeColor { get; internal set; }
        public Image FrozenGridBackgroundImage { get; internal set; }
        public ImageAlignEnum FrozenGridBackgroundImageLayout { get; internal set; }

        public Font FrozenNegativeGridFont { get; internal set; }
        public Color FrozenNegativeGridForeColor { get; internal set; }
        public Image FrozenNegativeGridBackgroundImage { get; internal set; }
        public ImageAlignEnum FrozenNegativeGridBackgroundImageLayout { get; internal set; }

        public Font FrozenPositiveGridFont { get; internal set; }
        public Color FrozenPositiveGridForeColor { get; internal set; }
        public Image FrozenPositiveGridBackgroundImage { get; internal set; }
        public ImageAlignEnum FrozenPositiveGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Section header and highlight styles follow the same four-value pattern as the other grid
        /// groups.
        /// </summary>
        public Font SectionHeaderGridFont { get; internal set; }
        public Color SectionHeaderGridForeColor { get; internal set; }
        public Image SectionHeaderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum SectionHeaderGridBackgroundImageLayout { get; internal set; }

        public Font HighlightGridFont { get; internal set; }
        public Color HighlightGridForeColor { get; internal set; }
        public Image HighlightGridBackgroundImage { get; internal set; }
        public ImageAlignEnum HighlightGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Grid button groups (passive, active, pressed) add a TextAlign to the usual four values,
        /// so each button state has five properties instead of four.
        /// </summary>
        public Font ButtonPassiveGridFont { get; internal set; }
        /// <summary>
        /// TextAlignEnum is the C1FlexGrid alignment type; the form buttons below use
        /// System.Drawing ContentAlignment instead, so grid and form button alignments cannot be
        /// swapped without converting.
        /// </summary>
        public TextAlignEnum ButtonPassiveGridTextAlign { get; internal set; }
        public Color ButtonPassiveGridForeColor { get; internal set; }
        public Image ButtonPassiveGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ButtonPassiveGridBackgroundImageLayout { get; internal set; }

        public Font ButtonActiveGridFont { get; internal set; }
        public TextAlignEnum ButtonActiveGridTextAlign { get; internal set; }
        public Color ButtonActiveGridForeColor { get; internal set; }
        public Image ButtonActiveGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ButtonActiveGridBackgroundImageLayout { get; internal set; }

        public Font ButtonPressedGridFont { get; internal set; }
        public TextAlignEnum ButtonPressedGridTextAlign { get; internal set; }
        public Color ButtonPressedGridForeColor { get; internal set; }
        public Image ButtonPressedGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ButtonPressedGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Order status groups (open, filled, expired, pending, pending cancel, canceled, pending
        /// replace, replaced, review release) each get a separate four-value style, so any status
        /// can look different from the rest.
        /// </summary>
        public Font OpenOrderGridFont { get; internal set; }
        public Color OpenOrderGridForeColor { get; internal set; }
        public Image OpenOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum OpenOrderGridBackgroundImageLayout { get; internal set; }

        public Font FilledOrderGridFont { get; internal set; }
        public Color FilledOrderGridForeColor { get; internal set; }
        public Image FilledOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum FilledOrderGridBackgroundImageLayout { get; internal set; }

        public Font ExpiredOrderGridFont { get; internal set; }
        public Color ExpiredOrderGridForeColor { get; internal set; }
        public Image ExpiredOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ExpiredOrderGridBackgroundImageLayout { get; internal set; }

        public Font PendingOrderGridFont { get; internal set; }
        public Color PendingOrderGridForeColor { get; internal set; }
        public Image PendingOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum PendingOrderGridBackgroundImageLayout { get; internal set; }

        public Font PendingCancelGridFont { get; internal set; }
        public Color PendingCancelGridForeColor { get; internal set; }
        public Image PendingCancelGridBackgroundImage { get; internal set; }
        public ImageAlignEnum PendingCancelGridBackgroundImageLayout { get; internal set; }

        public Font CanceledOrderGridFont { get; internal set; }
        public Color CanceledOrderGridForeColor { get; internal set; }
        public Image CanceledOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum CanceledOrderGridBackgroundImageLayout { get; internal set; }

        public Font PendingReplaceGridFont { get; internal set; }
        public Color PendingReplaceGridForeColor { get; internal set; }
        public Image PendingReplaceGridBackgroundImage { get; internal set; }
        public ImageAlignEnum PendingReplaceGridBackgroundImageLayout { get; internal set; }

        public Font ReplacedOrderGridFont { get; internal set; }
        public Color ReplacedOrderGridForeColor { get; internal set; }
        public Image ReplacedOrderGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ReplacedOrderGridBackgroundImageLayout { get; internal set; }

        public Font ReviewReleaseGridFont { get; internal set; }
        public Color ReviewReleaseGridForeColor { get; internal set; }
        public Image ReviewReleaseGridBackgroundImage { get; internal set; }
        public ImageAlignEnum ReviewReleaseGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Five numbered LevelTwo groups with identical shape; the number is the only thing that
        /// tells them apart, and code here gives no rule for which index goes with which row.
        /// </summary>
        public Font LevelTwo1GridFont { get; internal set; }
        public Color LevelTwo1GridForeColor { get; internal set; }
        public Image LevelTwo1GridBackgroundImage { get; internal set; }
        public ImageAlignEnum LevelTwo1GridBackgroundImageLayout { get; internal set; }

        public Font LevelTwo2GridFont { get; internal set; }
        public Color LevelTwo2GridForeColor { get; internal set; }
        public Image LevelTwo2GridBackgroundImage { get; internal set; }
        public ImageAlignEnum LevelTwo2GridBackgroundImageLayout { get; internal set; }

        public Font LevelTwo3GridFont { get; internal set; }
        public Color LevelTwo3GridForeColor { get; internal set; }
        public Image LevelTwo3GridBackgroundImage { get; internal set; }
        public ImageAlignEnum LevelTwo3GridBackgroundImageLayout { get; internal set; }

        public Font LevelTwo4GridFont { get; internal set; }
        public Color LevelTwo4GridForeColor { get; internal set; }
        public Image LevelTwo4GridBackgroundImage { get; internal set; }
        public ImageAlignEnum LevelTwo4GridBackgroundImageLayout { get; internal set; }

        public Font LevelTwo5GridFont { get; internal set; }
        public Color LevelTwo5GridForeColor { get; internal set; }
        public Image LevelTwo5GridBackgroundImage { get; internal set; }
        public ImageAlignEnum LevelTwo5GridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// News grid groups for general, hot, symbol and all, each with the same four values as the
        /// other grid styles.
        /// </summary>
        public Font NewsGeneralGridFont { get; internal set; }
        public Color NewsGeneralGridForeColor { get; internal set; }
        public Image NewsGeneralGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NewsGeneralGridBackgroundImageLayout { get; internal set; }

        public Font NewsHotGridFont { get; internal set; }
        public Color NewsHotGridForeColor { get; internal set; }
        public Image NewsHotGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NewsHotGridBackgroundImageLayout { get; internal set; }

        public Font NewsSymbolGridFont { get; internal set; }
        public Color NewsSymbolGridForeColor { get; internal set; }
        public Image NewsSymbolGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NewsSymbolGridBackgroundImageLayout { get; internal set; }

        public Font NewsAllGridFont { get; internal set; }
        public Color NewsAllGridForeColor { get; internal set; }
        public Image NewsAllGridBackgroundImage { get; internal set; }
        public ImageAlignEnum NewsAllGridBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Read-only view of _name; callers cannot rename a theme through this property.
        /// </summary>
        public string Name { get { return _name; } }

        /// <summary>
        /// Chart values use WPF System.Windows.Media types, written with the full namespace because
        /// only System.Windows is imported; a plain Color in this class means System.Drawing.Color,
        /// and the two color types cannot be assigned to each other directly.
        /// </summary>
        public System.Windows.Media.Color ChartUpColor { get; internal set; }
        public System.Windows.Media.Color ChartDownColor { get; internal set; }
        public System.Windows.Media.Color ChartVolumeColor { get; internal set; }
        public System.Windows.Media.Brush ChartFontForeground { get; internal set; }
        public System.Windows.Media.Brush ChartBackground { get; internal set; }
        public System.Windows.Media.Brush ChartPanelBackground { get; internal set; }
        public System.Windows.Media.Brush ChartGridStroke { get; internal set; }
        public System.Windows.Media.Brush ChartScrollerTrackBackground { get; internal set; }
        public System.Windows.Media.Brush ChartScrollerThumbButtonBackground { get; internal set; }
        public System.Windows.Media.Brush ChartScrollerTrackButtonsBackground { get; internal set; }

        /// <summary>
        /// Info panel font values are a WPF FontFamily and a separate size rather than one
        /// System.Drawing Font, so family and size are set and read independently.
        /// </summary>
        public System.Windows.Media.FontFamily ChartInfoPanelFontFamily { get; internal set; }
        /// <summary>
        /// Plain double with no range check; zero, negative or NaN are stored as given, and an
        /// unset theme leaves it at 0.
        /// </summary>
        public double ChartInfoPanelFontSize { get; internal set; }
        public System.Windows.Media.Brush ChartInfoPanelLabelsForeground { get; internal set; }
        public System.Windows.Media.Brush ChartInfoPanelLabelsBackground { get; internal set; }
        public System.Windows.Media.Brush ChartInfoPanelValuesForeground { get; internal set; }
        public System.Windows.Media.Brush ChartInfoPanelValuesBackground { get; internal set; }

        /// <summary>
        /// Form values cover general form font and colors plus text box font, back color and three
        /// fore colors, following the normal, positive and negative split used for headers.
        /// </summary>
        public Font FormFont { get;  internal set; }
        public Color FormForeColor { get; internal set; }
        public Color FormBackColor { get;  internal set; }
        public Color FormTextBoxBackColor { get; internal set; }
        public Font FormTextBoxFont { get;  internal set; }
        public Color FormTextBoxNormalForeColor { get; internal set; }
        public Color FormTextBoxPositiveForeColor { get; internal set; }
        public Color FormTextBoxNegativeForeColor { get; internal set; }

        /// <summary>
        /// Form button states (passive, active, pressed) each hold font, text alignment, fore
        /// color, background image and layout; these are WinForms types, separate from the grid
        /// button groups above.
        /// </summary>
        public Font ButtonPassiveFont { get; internal set; }
        /// <summary>
        /// ContentAlignment defaults to 0 when unset, which is not one of its named members, so a
        /// theme should set it before it is applied to a control.
        /// </summary>
        public ContentAlignment ButtonPassiveTextAlign { get; internal set; }
        public Color ButtonPassiveForeColor { get; internal set; }
        public Image ButtonPassiveBackgroundImage { get; internal set; }
        /// <summary>
        /// ImageLayout is the WinForms enum; its default 0 is None, so an unset layout leaves the
        /// background image unscaled.
        /// </summary>
        public ImageLayout ButtonPassiveBackgroundImageLayout { get; internal set; }
        public Font ButtonActiveFont { get; internal set; }
        public ContentAlignment ButtonActiveTextAlign { get; internal set; }
        public Color ButtonActiveForeColor { get; internal set; }
        public Image ButtonActiveBackgroundImage { get; internal set; }
        public ImageLayout ButtonActiveBackgroundImageLayout { get; internal set; }
        public Font ButtonPressedFont { get; internal set; }
        public ContentAlignment ButtonPressedTextAlign { get; internal set; }
        public Color ButtonPressedForeColor { get; internal set; }
        public Image ButtonPressedBackgroundImage { get; internal set; }
        public ImageLayout ButtonPressedBackgroundImageLayout { get; internal set; }

        /// <summary>
        /// Footer values mirror the header group: one back color, one font and three fore colors.
        /// </summary>
        public Color FooterBackColor { get; internal set; }
        public Font FooterNormalFont { get; internal set; }
        public Color FooterNormalForeColor { get; internal set; }
        public Color FooterPositiveForeColor { get; internal set; }
        public Color FooterNegativeForeColor { get; internal set; }
        
        /// <summary>
        /// Font and colors for a loading label; they follow the same defaults as the rest, null
        /// font and Color.Empty colors if unset.
        /// </summary>
        public Font LoadingLabelFont { get; internal set; }
        public Color LoadingLabelForeColor { get; internal set; }
        public Color LoadingLabelBackColor { get; internal set; }

        /// <summary>
        /// A public field rather than a property, so any caller can replace the array or its items.
        /// Its length is fixed when the object is built, one slot for each value that GetEnumValues
        /// returns for IconType; slots start null. Indexing with (int)IconType only lines up when
        /// the enum values run from 0 without gaps; for example, values 0, 1 and 2 give a length of
        /// 3 and valid indices 0 to 2.
        /// </summary>
        public Image[] Icon16 = new Image[typeof(IconType).GetEnumValues().Length];
    }
}
