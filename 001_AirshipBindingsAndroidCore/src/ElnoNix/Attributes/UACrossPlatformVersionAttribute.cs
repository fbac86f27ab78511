using System;

namespace ElnoNix.Attributes
{
    // This attribute is Airship-created to provide a clear view of what version of Airship is in use.
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class UACrossPlatformVersionAttribute : Attribute
    {
        /// <summary>
        /// Stored exactly as passed; a null version is kept and returned as null.
        /// </summary>
        private string m_version;

        public UACrossPlatformVersionAttribute(string version)
        {
            m_version = version;
        }

        public string Version
        {
            get { return m_version; }
        }
    }
}
