using System.Reflection;
using System.Globalization;
using System.Resources;
using System.ComponentModel;

namespace Listing3_19.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager _resMgr;

        private static CultureInfo _resCulture;

        /// <summary>
        /// A strongly-typed resource class, for looking up localized strings, etc.
        /// </summary>
        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (_resMgr == null)
                {
                    _resMgr = new ResourceManager("Resources", typeof(Resources).Assembly);
                }
                return _resMgr;
            }
        }

        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return _resCulture;
            }
            set
            {
                _resCulture = value;
            }
        }
    }
}
