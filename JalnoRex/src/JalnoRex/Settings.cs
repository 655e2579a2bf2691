using System.Runtime.CompilerServices;

namespace JalnoRex {
    internal sealed partial class Settings {
        /// <summary>
        /// The indexer every setting property goes through. The setting is found by the name of the
        /// property that asks for it, which is its name in ApplicationSettingsBase; the hidden key is
        /// not read.
        /// </summary>
        public object this[string key, [CallerMemberName] string propertyName = null] {
            get {
                return base[propertyName];
            }
            set {
                base[propertyName] = value;
            }
        }
    }
}
