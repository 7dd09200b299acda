/*
 * Holds the description of an available update: name, title, release, version, URL and a list of
 * feature entries, all set and read through properties.
 */
using System;
using System.Collections;

namespace ValdeFen.Utilities
{
    public class UpdateList
    {
        private string m_Name;
        private string m_Release;
        private string m_Title;
        private string m_Url;
        private string m_Version;
        /// <summary>
        /// Features is created empty in the constructor and exposed only by reference, so callers
        /// fill it directly. As an ArrayList it accepts items of any type.
        /// </summary>
        private ArrayList m_cFeatures;

        public UpdateList()
        {
            m_Name = null;
            m_Release = null;
            m_Title = null;
            m_Url = null;
            m_cFeatures = new ArrayList();
        }

        public string Name
        {
            get { return m_Name; }
            // The equality check only skips assigning an unchanged value, so these setters behave
            // like plain assignments.
            set	{ if (m_Name == value) return; m_Name = value; }
        }

        public string Title
        {
            get { return m_Title; }
            set { if (m_Title == value) return; m_Title = value; }
        }

        public string Release
        {
            get { return m_Release; }
            set { if (m_Release == value) return; m_Release = value; }
        }

        public string Url
        {
            get { return m_Url; }
            set { if (m_Url == value) return; m_Url = value; }
        }

        public string Version
        {
            get { return m_Version; }
            set { if (m_Version == value) return; m_Version = value; }
        }

        public ArrayList Features
        {
            get { return m_cFeatures; }
        }
    }
}
