/*
 * Provides one shared Settings instance through Value, created on first read by double-checked
 * locking on a private lock object.
 */
namespace ConsoleApplication3.Properties {
    public class Settings : System.Configuration.ApplicationSettingsBase {
        private static Settings m_Value;
        
        public static Settings Value {
            get {
                if((m_Value == null)) {
                    System.Threading.Monitor.Enter(m_SyncObject);
                    try {
                        // Checked again inside the lock so a thread that waited while another
                        // created the instance does not create a second one.
                        if((m_Value == null)) {
                            m_Value = new Settings();
                        }
                    }
                    finally {
                        System.Threading.Monitor.Exit(m_SyncObject);
                    }
                }
                return m_Value;
            }
        }
        
        private static object m_SyncObject = new object();
        
        public Settings() {
        }
    }
}
