[System.Diagnostics.DebuggerNonUserCodeAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
internal sealed class LocalizedResources
{

    private static global::System.Resources.ResourceManager resourceMan;

    private static global::System.Globalization.CultureInfo resourceCulture;

    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal LocalizedResources() {
    }

    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if (object.ReferenceEquals(resourceMan, null)) {
            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JalnoRex.Stings", typeof(LocalizedResources).Assembly);
            resourceMan = temp;
        }
        return resourceMan;
    }

    /// <summary>
    ///   Returns the culture used for resource lookups through this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static global::System.Globalization.CultureInfo GetResourceCulture() {
        return resourceCulture;
    }

    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal static void SetResourceCulture(global::System.Globalization.CultureInfo value) {
        resourceCulture = value;
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon.
    /// </summary>
    internal static System.Drawing.Icon GetIconOne() {
        object obj = GetResourceManager().GetObject("wop", resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon.
    /// </summary>
    internal static System.Drawing.Icon GetIconTwo() {
        object obj = GetResourceManager().GetObject("woq", resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Icon.
    /// </summary>
    internal static System.Drawing.Icon GetIconThree() {
        object obj = GetResourceManager().GetObject("wot", resourceCulture);
        return ((System.Drawing.Icon)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapOne() {
        object obj = GetResourceManager().GetObject("wok", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapTwo() {
        object obj = GetResourceManager().GetObject("wom", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapThree() {
        object obj = GetResourceManager().GetObject("won", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapFour() {
        object obj = GetResourceManager().GetObject("woo", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapFive() {
        object obj = GetResourceManager().GetObject("wor", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapSix() {
        object obj = GetResourceManager().GetObject("wos", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized resource of type System.Drawing.Bitmap.
    /// </summary>
    internal static System.Drawing.Bitmap GetBitmapSeven() {
        object obj = GetResourceManager().GetObject("wow", resourceCulture);
        return ((System.Drawing.Bitmap)(obj));
    }

    /// <summary>
    ///   Looks up a localized string.
    /// </summary>
    internal static string GetMessageText() {
        return GetResourceManager().GetString("wov", resourceCulture);
    }
}
