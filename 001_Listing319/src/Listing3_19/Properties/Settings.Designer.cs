using System.Runtime.CompilerServices;
using System.Configuration;
using System.Threading;

namespace Listing3_19.Properties
{
    /// <summary>
    /// Class for retrieving the shared settings.
    /// </summary>
    public class Settings : ApplicationSettingsBase
    {
        private static object m_SyncObject = new object();
        private static Settings m_Value = null;

        /// <summary>
        /// Singleton for the shared settings.
        /// </summary>
        public static Settings Value
        {
            get
            {
                if (m_Value == null)
                {
                    Monitor.Enter(m_SyncObject);
                    try
                    {
                        if (m_Value == null)
                        {
                            m_Value = new Settings();
                        }
                    }
                    finally { Monitor.Exit(m_SyncObject); }

                }
                return m_Value;
            }
        }
    }

}
