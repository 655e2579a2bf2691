/*
 * Keeps one current theme object and copies its fonts, colors, images and alignments onto WinForms
 * controls and a C1FlexGrid. The static constructor selects "Blue", which loads the built-in theme
 * list once, sets CurrentTheme and raises ThemeChanged. Every apply method reads CurrentTheme at
 * the moment it is called. A control styled before a later SetTheme keeps the old values until its
 * apply method runs again. ThemeChanged is the hook for doing that, and it is raised with a null
 * sender and EventArgs.Empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SyvaZa
{
    public static class ThemeManager
    {
        /// <summary>
        /// Holds the themes that SetTheme searches by name, and LoadThemes fills it once. Because
        /// the list is public and mutable, themes added here by other code can also be selected.
        /// When two themes share a name, the first one added wins because the lookup uses
        /// FirstOrDefault.
        /// </summary>
        public static readonly List<BaseTheme> ColorThemes = new List<BaseTheme>();

        /// <summary>
        /// Becomes true in LoadThemes' finally block, even when adding a theme throws. Loading is
        /// therefore attempted at most once, and a failed load leaves the list as it stands.
        /// </summary>
        private static bool _themesLoaded = false;

        /// <summary>
        /// Captures the assembly that contains ThemeManager once, during type initialization. It is
        /// internal, so other types in the same assembly can read it.
        /// </summary>
        internal static readonly System.Reflection.Assembly myAssembly =
            System.Reflection.Assembly.GetExecutingAssembly();

        /// <summary>
        /// Backing delegate for ThemeChanged. It is null while there are no subscribers and is
        /// changed only through the compare-and-swap loops in the event accessors.
        /// </summary>
        private static EventHandler _themeChanged;

        /// <summary>
        /// Never null once the type is initialized, because SetTheme falls back to a new
        /// BlueColorTheme when no name matches. The private setter means only SetTheme can change
        /// it.
        /// </summary>
        public static BaseTheme CurrentTheme
        {
            get;
            private set;
        }

        /// <summary>
        /// Static field initializers run before this body, so ColorThemes already exists when
        /// SetTheme adds to it. No code can subscribe before the type is initialized, so the
        /// ThemeChanged raised from here reaches no handlers.
        /// </summary>
        static ThemeManager()
        {
            ThemeManager.SetTheme("Blue");
        }

        /// <summary>
        /// Looks up a theme by name, makes it current and notifies subscribers. The notification is
        /// sent on every call, even when the same theme is chosen again.
        /// </summary>
        public static void SetTheme(string themeName)
        {
            LoadThemes();
            // OrdinalIgnoreCase matching means "blue", "BLUE" and "Blue" all match a theme whose
            // Name is "Blue". A null themeName matches only a theme whose Name is also null,
            // because string.Equals(null, null) is true.
            BaseTheme theme = ColorThemes.Where(t => string.Equals(themeName, t.Name, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            // For an unknown name such as "Dark", the result is a fresh BlueColorTheme instance,
            // not the instance stored in ColorThemes. Code must therefore not compare CurrentTheme
            // by reference against list entries.
            ThemeManager.CurrentTheme = theme ?? new Themes.Blue.BlueColorTheme();
            OnThemeChanged();
        }

        public static event EventHandler ThemeChanged
        {
            // Lock-free add. It reads the field, builds a combined delegate, and swaps it in only
            // if the field still holds the value read. If another thread changed the field
            // meanwhile, CompareExchange returns that newer value and the loop retries from it.
            // Adding the same handler twice makes it run twice per notification.
            add
            {
                EventHandler expected;
                EventHandler current = _themeChanged;
                do
                {
                    expected = current;
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _themeChanged, (EventHandler)Delegate.Combine(expected, value), expected);
                }
                while (current != expected);
            }
            // Mirrors add but uses Delegate.Remove, which removes the last occurrence of the
            // handler. Removing a handler that was never added leaves the delegate unchanged, so
            // the swap succeeds on the first pass.
            remove
            {
                EventHandler expected;
                EventHandler current = _themeChanged;
                do
                {
                    expected = current;
                    current = System.Threading.Interlocked.CompareExchange(
                        ref _themeChanged, (EventHandler)Delegate.Remove(expected, value), expected);
                }
                while (current != expected);
            }
        }

        private static void OnThemeChanged()
        {
            // Copying the field into a local first means a concurrent remove that nulls the field
            // between the check and the call cannot cause a NullReferenceException. Handlers run
            // synchronously on the thread that called SetTheme. An exception from a handler
            // escapes SetTheme after CurrentTheme has already changed.
            EventHandler handler = _themeChanged;

            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Expects a non-null panel; there is no null guard here.
        /// </summary>
        public static void Header(System.Windows.Forms.Panel header)
        {
            header.Font = ThemeManager.CurrentTheme.HeaderNormalFont;
            header.ForeColor = ThemeManager.CurrentTheme.HeaderNormalForeColor;
            header.BackColor = ThemeManager.CurrentTheme.HeaderBackColor;
        }

        /// <summary>
        /// Gives the menu strip the same header font, fore color and back color as the Header panel
        /// overload. It also expects a non-null argument.
        /// </summary>
        public static void Header(System.Windows.Forms.MenuStrip menuStrip)
        {
            menuStrip.Font = ThemeManager.CurrentTheme.HeaderNormalFont;
            menuStrip.ForeColor = ThemeManager.CurrentTheme.HeaderNormalForeColor;
            menuStrip.BackColor = ThemeManager.CurrentTheme.HeaderBackColor;
        }

        /// <summary>
        /// new Font(prototype, style) keeps the family and size of HeaderNormalFont and replaces
        /// its style outright rather than combining with it. Bold | Italic therefore yields bold
        /// italic whatever the prototype's style. A new Font is created on each call.
        /// </summary>
        public static void Header(System.Windows.Forms.Label label, FontStyle fontStyle, TextStyle textStyle)
        {
            label.Font = new Font(ThemeManager.CurrentTheme.HeaderNormalFont, fontStyle);

            // Only the three listed TextStyle values change ForeColor. Any other value leaves the
            // label's previous fore color in place while the font is still replaced.
            switch (textStyle)
            {
                case TextStyle.Normal:
                    label.ForeColor = ThemeManager.CurrentTheme.HeaderNormalForeColor;
                    break;

                case TextStyle.Positive:
                    label.ForeColor = ThemeManager.CurrentTheme.HeaderPositiveForeColor;
                    break;

                case TextStyle.Negative:
                    label.ForeColor = ThemeManager.CurrentTheme.HeaderNegativeForeColor;
                    break;
            }
        }

        /// <summary>
        /// Does nothing for a null button. Otherwise the enum's integer value is used directly as
        /// the index into Icon16, so an IconType whose value is 3 picks the fourth image. Every
        /// IconType value must have a matching entry in Icon16.
        /// </summary>
        public static void Button(System.Windows.Forms.Button button, IconType type)
        {
            if (button == null)
            {
                return;
            }

            button.Image = ThemeManager.CurrentTheme.Icon16[(int)type];
        }

        /// <summary>
        /// Registers the built-in themes on the first call only; later calls return immediately.
        /// SetTheme calls this before each lookup, so the list is populated before the first
        /// search.
        /// </summary>
        private static void LoadThemes()
        {
            if (_themesLoaded)
            {
                return;
            }
            try
            {
                ColorThemes.Add(new Themes.Blue.BlueColorTheme());
            }
            finally
            {
                _themesLoaded = true;
            }
        }

        /// <summary>
        /// A null control is ignored. The selected flag chooses between the two watch-list
        /// background images, and the early return keeps the unselected image from overwriting the
        /// selected one.
        /// </summary>
        public static void WatchListItem(Control control, bool isSelected)
        {
            if (control == null)
                return;
            if (isSelected)
            {
                control.BackgroundImage = ThemeManager.CurrentTheme.WatchListSelectedBackgroundImage;
                return;
            }

            control.BackgroundImage = ThemeManager.CurrentTheme.WatchListBackgroundImage;
        }

        /// <summary>
        /// A null grid is ignored. Built-in styles (EmptyArea, Normal, Alternate, Fixed, Frozen,
        /// Highlight) are changed in place, and the remaining styles are created through Styles.Add
        /// under fixed names. Most styles get a font, fore color, background image and image
        /// layout; the button styles also set text alignment. Those string names are how cells or
        /// rows pick a style, so renaming one here breaks any code that refers to the old name.
        /// </summary>
        public static void Grid(C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            if (grid == null) return;
            // The empty area past the last row and column takes the form's back color, so the grid
            // blends into its container rather than getting a grid-specific color.
            grid.Styles.EmptyArea.BackColor = ThemeManager.CurrentTheme.FormBackColor;
            grid.Styles.Normal.Font = ThemeManager.CurrentTheme.NormalGridFont;
            grid.Styles.Normal.ForeColor = ThemeManager.CurrentTheme.NormalGridForeColor;
            grid.Styles.Normal.BackgroundImage = ThemeManager.CurrentTheme.NormalGridBackgroundImage;
            grid.Styles.Normal.BackgroundImageLayout = ThemeManager.CurrentTheme.NormalGridBackgroundImageLayout;

            // Normal, Alternate and Frozen rows each get a Negative and a Positive variant, six
            // named styles in all. They take their own fonts, colors and images from the matching
            // theme properties.
            C1.Win.C1FlexGrid.CellStyle cellStyle = grid.Styles.Add("NormalNegative");
            cellStyle.Font = ThemeManager.CurrentTheme.NormalNegativeGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NormalNegativeGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NormalNegativeGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NormalNegativeGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("NormalPositive");
            cellStyle.Font = ThemeManager.CurrentTheme.NormalPositiveGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NormalPositiveGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NormalPositiveGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NormalPositiveGridBackgroundImageLayout;

            grid.Styles.Alternate.Font = ThemeManager.CurrentTheme.AlternateGridFont;
            grid.Styles.Alternate.ForeColor = ThemeManager.CurrentTheme.AlternateGridForeColor;
            grid.Styles.Alternate.BackgroundImage = ThemeManager.CurrentTheme.AlternateGridBackgroundImage;
            grid.Styles.Alternate.BackgroundImageLayout = ThemeManager.CurrentTheme.AlternateGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("AlternateNegative");
            cellStyle.Font = ThemeManager.CurrentTheme.AlternateNegativeGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.AlternateNegativeGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.AlternateNegativeGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.AlternateNegativeGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("AlternatePositive");
            cellStyle.Font = ThemeManager.CurrentTheme.AlternatePositiveGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.AlternatePositiveGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.AlternatePositiveGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.AlternatePositiveGridBackgroundImageLayout;

            grid.Styles.Fixed.Font = ThemeManager.CurrentTheme.FixedGridFont;
            grid.Styles.Fixed.ForeColor = ThemeManager.CurrentTheme.FixedGridForeColor;
            grid.Styles.Fixed.BackgroundImage = ThemeManager.CurrentTheme.FixedGridBackgroundImage;
            grid.Styles.Fixed.BackgroundImageLayout = ThemeManager.CurrentTheme.FixedGridBackgroundImageLayout;

            grid.Styles.Frozen.Font = ThemeManager.CurrentTheme.FrozenGridFont;
            grid.Styles.Frozen.ForeColor = ThemeManager.CurrentTheme.FrozenGridForeColor;
            grid.Styles.Frozen.BackgroundImage = ThemeManager.CurrentTheme.FrozenGridBackgroundImage;
            grid.Styles.Frozen.BackgroundImageLayout = ThemeManager.CurrentTheme.FrozenGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("FrozenNegative");
            cellStyle.Font = ThemeManager.CurrentTheme.FrozenNegativeGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.FrozenNegativeGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.FrozenNegativeGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.FrozenNegativeGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("FrozenPositive");
            cellStyle.Font = ThemeManager.CurrentTheme.FrozenPositiveGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.FrozenPositiveGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.FrozenPositiveGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.FrozenPositiveGridBackgroundImageLayout;

            // SectionHeader is a single named style with no Positive or Negative variant.
            cellStyle = grid.Styles.Add("SectionHeader");
            cellStyle.Font = ThemeManager.CurrentTheme.SectionHeaderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.SectionHeaderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.SectionHeaderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.SectionHeaderGridBackgroundImageLayout;

            // Highlight reuses NormalGridFont instead of a highlight-specific font, so selected
            // cells keep the normal typeface. Only the color and background image change.
            grid.Styles.Highlight.Font = ThemeManager.CurrentTheme.NormalGridFont;
            grid.Styles.Highlight.ForeColor = ThemeManager.CurrentTheme.HighlightGridForeColor;
            grid.Styles.Highlight.BackgroundImage = ThemeManager.CurrentTheme.HighlightGridBackgroundImage;
            grid.Styles.Highlight.BackgroundImageLayout = ThemeManager.CurrentTheme.HighlightGridBackgroundImageLayout;

            // The three grid button styles (passive, active, pressed) are the only grid styles
            // that set TextAlign. The values come from the theme so that caption alignment can
            // match each background image.
            cellStyle = grid.Styles.Add("ButtonPassive");
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ButtonPassiveGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonPassiveGridBackgroundImageLayout;
            cellStyle.Font = ThemeManager.CurrentTheme.ButtonPassiveGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ButtonPassiveGridForeColor;
            cellStyle.TextAlign = ThemeManager.CurrentTheme.ButtonPassiveGridTextAlign;

            cellStyle = grid.Styles.Add("ButtonActive");
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ButtonActiveGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonActiveGridBackgroundImageLayout;
            cellStyle.Font = ThemeManager.CurrentTheme.ButtonActiveGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ButtonActiveGridForeColor;
            cellStyle.TextAlign = ThemeManager.CurrentTheme.ButtonActiveGridTextAlign;

            cellStyle = grid.Styles.Add("ButtonPressed");
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ButtonPressedGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonPressedGridBackgroundImageLayout;
            cellStyle.Font = ThemeManager.CurrentTheme.ButtonPressedGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ButtonPressedGridForeColor;
            cellStyle.TextAlign = ThemeManager.CurrentTheme.ButtonPressedGridTextAlign;

            // Order-state styles follow, one named style per state: open, filled, expired,
            // pending, pending cancel, canceled, pending replace, replaced and review/release.
            // Each is built the same way from same-named theme properties.
            cellStyle = grid.Styles.Add("OpenOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.OpenOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.OpenOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.OpenOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.OpenOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("FilledOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.FilledOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.FilledOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.FilledOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.FilledOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("ExpiredOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.ExpiredOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ExpiredOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ExpiredOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ExpiredOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("PendingOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.PendingOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.PendingOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.PendingOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.PendingOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("PendingCancel");
            cellStyle.Font = ThemeManager.CurrentTheme.PendingCancelGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.PendingCancelGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.PendingCancelGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.PendingCancelGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("CanceledOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.CanceledOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.CanceledOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.CanceledOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.CanceledOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("PendingReplace");
            cellStyle.Font = ThemeManager.CurrentTheme.PendingReplaceGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.PendingReplaceGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.PendingReplaceGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.PendingReplaceGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("ReplacedOrder");
            cellStyle.Font = ThemeManager.CurrentTheme.ReplacedOrderGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ReplacedOrderGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ReplacedOrderGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ReplacedOrderGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("ReviewRelease");
            cellStyle.Font = ThemeManager.CurrentTheme.ReviewReleaseGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.ReviewReleaseGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.ReviewReleaseGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.ReviewReleaseGridBackgroundImageLayout;

            // Five numbered LevelTwo styles, LevelTwo1 through LevelTwo5, each with its own font,
            // color and background. Callers address them by the number in the name.
            cellStyle = grid.Styles.Add("LevelTwo1");
            cellStyle.Font = ThemeManager.CurrentTheme.LevelTwo1GridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.LevelTwo1GridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.LevelTwo1GridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.LevelTwo1GridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("LevelTwo2");
            cellStyle.Font = ThemeManager.CurrentTheme.LevelTwo2GridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.LevelTwo2GridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.LevelTwo2GridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.LevelTwo2GridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("LevelTwo3");
            cellStyle.Font = ThemeManager.CurrentTheme.LevelTwo3GridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.LevelTwo3GridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.LevelTwo3GridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.LevelTwo3GridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("LevelTwo4");
            cellStyle.Font = ThemeManager.CurrentTheme.LevelTwo4GridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.LevelTwo4GridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.LevelTwo4GridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.LevelTwo4GridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("LevelTwo5");
            cellStyle.Font = ThemeManager.CurrentTheme.LevelTwo5GridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.LevelTwo5GridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.LevelTwo5GridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.LevelTwo5GridBackgroundImageLayout;

            // The four News styles (General, Hot, Symbol, All) end the setup. Like the rest, they
            // take only font, fore color, background image and layout from the theme.
            cellStyle = grid.Styles.Add("NewsGeneral");
            cellStyle.Font = ThemeManager.CurrentTheme.NewsGeneralGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NewsGeneralGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NewsGeneralGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NewsGeneralGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("NewsHot");
            cellStyle.Font = ThemeManager.CurrentTheme.NewsHotGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NewsHotGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NewsHotGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NewsHotGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("NewsSymbol");
            cellStyle.Font = ThemeManager.CurrentTheme.NewsSymbolGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NewsSymbolGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NewsSymbolGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NewsSymbolGridBackgroundImageLayout;

            cellStyle = grid.Styles.Add("NewsAll");
            cellStyle.Font = ThemeManager.CurrentTheme.NewsAllGridFont;
            cellStyle.ForeColor = ThemeManager.CurrentTheme.NewsAllGridForeColor;
            cellStyle.BackgroundImage = ThemeManager.CurrentTheme.NewsAllGridBackgroundImage;
            cellStyle.BackgroundImageLayout = ThemeManager.CurrentTheme.NewsAllGridBackgroundImageLayout;
        }

        /// <summary>
        /// A null form is ignored. The form's back color, fore color and font are set from the
        /// theme's Form values.
        /// </summary>
        public static void Form(System.Windows.Forms.Form form)
        {
            if (form == null)
            {
                return;
            }
            form.BackColor = ThemeManager.CurrentTheme.FormBackColor;
            form.ForeColor = ThemeManager.CurrentTheme.FormForeColor;
            form.Font = ThemeManager.CurrentTheme.FormFont;
        }

        /// <summary>
        /// Applies the same three Form values to a user control as the Form overload does, and
        /// likewise ignores null.
        /// </summary>
        public static void Form(System.Windows.Forms.UserControl control)
        {
            if (control == null)
            {
                return;
            }
            control.BackColor = ThemeManager.CurrentTheme.FormBackColor;
            control.ForeColor = ThemeManager.CurrentTheme.FormForeColor;
            control.Font = ThemeManager.CurrentTheme.FormFont;
        }

        /// <summary>
        /// Applies the Form values to a panel and ignores null. This differs from Header(Panel),
        /// which uses the header values and has no null guard.
        /// </summary>
        public static void Form(System.Windows.Forms.Panel panel)
        {
            if (panel == null)
            {
                return;
            }
            panel.BackColor = ThemeManager.CurrentTheme.FormBackColor;
            panel.ForeColor = ThemeManager.CurrentTheme.FormForeColor;
            panel.Font = ThemeManager.CurrentTheme.FormFont;
        }

        /// <summary>
        /// Expects a non-null text box. The font and back color are the same for every style; only
        /// the fore color depends on textStyle, and an unlisted value leaves it unchanged.
        /// </summary>
        public static void Form(System.Windows.Forms.TextBox textBox, TextStyle textStyle)
        {
            textBox.Font = ThemeManager.CurrentTheme.FormTextBoxFont;
            textBox.BackColor = ThemeManager.CurrentTheme.FormTextBoxBackColor;

            switch (textStyle)
            {
                case TextStyle.Normal:
                    textBox.ForeColor = ThemeManager.CurrentTheme.FormTextBoxNormalForeColor;
                    break;

                case TextStyle.Positive:
                    textBox.ForeColor = ThemeManager.CurrentTheme.FormTextBoxPositiveForeColor;
                    break;

                case TextStyle.Negative:
                    textBox.ForeColor = ThemeManager.CurrentTheme.FormTextBoxNegativeForeColor;
                    break;
            }
        }

        /// <summary>
        /// ButtonState is a flags enum, but the switch matches exact values only. Inactive maps to
        /// the Passive set, Checked to Active and Pushed to Pressed. Values such as Normal, Flat,
        /// All, or combinations like Checked | Pushed, match no case and leave the button as it
        /// was.
        /// </summary>
        public static void Button(System.Windows.Forms.Button button, System.Windows.Forms.ButtonState state)
        {
            if (button == null)
            {
                return;
            }

            switch (state)
            {
                case System.Windows.Forms.ButtonState.Inactive:
                    button.Font = ThemeManager.CurrentTheme.ButtonPassiveFont;
                    button.TextAlign = ThemeManager.CurrentTheme.ButtonPassiveTextAlign;
                    button.ForeColor = ThemeManager.CurrentTheme.ButtonPassiveForeColor;
                    button.BackgroundImage = ThemeManager.CurrentTheme.ButtonPassiveBackgroundImage;
                    button.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonPassiveBackgroundImageLayout;
                    break;

                case System.Windows.Forms.ButtonState.Checked:
                    button.Font = ThemeManager.CurrentTheme.ButtonActiveFont;
                    button.TextAlign = ThemeManager.CurrentTheme.ButtonActiveTextAlign;
                    button.ForeColor = ThemeManager.CurrentTheme.ButtonActiveForeColor;
                    button.BackgroundImage = ThemeManager.CurrentTheme.ButtonActiveBackgroundImage;
                    button.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonActiveBackgroundImageLayout;
                    break;

                case System.Windows.Forms.ButtonState.Pushed:
                    button.Font = ThemeManager.CurrentTheme.ButtonPressedFont;
                    button.TextAlign = ThemeManager.CurrentTheme.ButtonPressedTextAlign;
                    button.ForeColor = ThemeManager.CurrentTheme.ButtonPressedForeColor;
                    button.BackgroundImage = ThemeManager.CurrentTheme.ButtonPressedBackgroundImage;
                    button.BackgroundImageLayout = ThemeManager.CurrentTheme.ButtonPressedBackgroundImageLayout;
                    break;
            }
        }

        /// <summary>
        /// Uses the footer font, fore color and back color; there is no null guard.
        /// </summary>
        public static void Footer(System.Windows.Forms.Panel footer)
        {
            footer.Font = ThemeManager.CurrentTheme.FooterNormalFont;
            footer.ForeColor = ThemeManager.CurrentTheme.FooterNormalForeColor;
            footer.BackColor = ThemeManager.CurrentTheme.FooterBackColor;
        }

        /// <summary>
        /// Styles the status strip the same way as the Footer panel overload. It expects a non-null
        /// argument.
        /// </summary>
        public static void Footer(System.Windows.Forms.StatusStrip statusStrip)
        {
            statusStrip.Font = ThemeManager.CurrentTheme.FooterNormalFont;
            statusStrip.ForeColor = ThemeManager.CurrentTheme.FooterNormalForeColor;
            statusStrip.BackColor = ThemeManager.CurrentTheme.FooterBackColor;
        }

        /// <summary>
        /// Works like the Header label overload but uses the footer values. A new Font keeps
        /// FooterNormalFont's family and size with fontStyle replacing its style, and an unlisted
        /// TextStyle leaves ForeColor unchanged.
        /// </summary>
        public static void Footer(System.Windows.Forms.Label label, FontStyle fontStyle, TextStyle textStyle)
        {
            label.Font = new Font(ThemeManager.CurrentTheme.FooterNormalFont, fontStyle);

            switch (textStyle)
            {
                case TextStyle.Normal:
                    label.ForeColor = ThemeManager.CurrentTheme.FooterNormalForeColor;
                    break;

                case TextStyle.Positive:
                    label.ForeColor = ThemeManager.CurrentTheme.FooterPositiveForeColor;
                    break;

                case TextStyle.Negative:
                    label.ForeColor = ThemeManager.CurrentTheme.FooterNegativeForeColor;
                    break;
            }
        }

        /// <summary>
        /// Expects a non-null label. The font and both colors come from the theme, but the
        /// alignment is always MiddleCenter whatever the theme says.
        /// </summary>
        public static void LoadingLabel(System.Windows.Forms.Label label)
        {
            label.Font = ThemeManager.CurrentTheme.LoadingLabelFont;
            label.ForeColor = ThemeManager.CurrentTheme.LoadingLabelForeColor;
            label.BackColor = ThemeManager.CurrentTheme.LoadingLabelBackColor;
            label.TextAlign = ContentAlignment.MiddleCenter;
        }
    }
}
