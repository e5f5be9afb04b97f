/*
 * Keeps add-in files in insertion order in an ArrayList and indexes them in a Hashtable by
 * lower-cased name, so lookups by name ignore case. Every add and remove updates both structures
 * together, and each name can be present only once.
 */
using Com.weldaVo.IWAddinInterfaces;
using weldaVo.iwObjects;
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Com.weldaVo.iwAddinObjects
{
    [Guid("BE794A35-0E46-4DF4-B331-2EBA8D48E13E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    [System.Reflection.DefaultMember("Count")]
    public class WAddinFiles : IWAddinFiles, IEnumerable
    {
        public WAddinFiles()
        {
            m_aFiles = new ArrayList();
            m_aFilesHash = new Hashtable();
        }

        ArrayList m_aFiles;
        Hashtable m_aFilesHash;

        public IWAddinFile ItemByIndex(int index)
        {
            // Only the upper bound is checked here; a negative index reaches ArrayList, which
            // throws ArgumentOutOfRangeException.
            if (index >= m_aFiles.Count)
            {
                throw new RangeException(RangeException.RangeErrors.IndexOutOfRange);
            }
            return (IWAddinFile)m_aFiles[index];
        }

        public IWAddinFile ItemByName(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;

            // The name is trimmed and lower-cased to match the keys written by Add, so "A.DOCX "
            // finds a file named "a.docx".
            string sName = name.Trim().ToLowerInvariant();

            if (m_aFilesHash.Contains(sName))
                return (IWAddinFile)m_aFilesHash[sName];

            return null;
        }

        public void Add(IWAddinFile oWSOpenFile)
        {
            // Null or unnamed files are ignored, and a later file whose name differs only in case
            // is dropped without notice.
            if (oWSOpenFile == null || string.IsNullOrEmpty(oWSOpenFile.Name))
                return;

            string sName = oWSOpenFile.Name.ToLowerInvariant();

            if (!m_aFilesHash.ContainsKey(sName))
            {
                m_aFiles.Add(oWSOpenFile);
                m_aFilesHash.Add(sName, oWSOpenFile);
            }
        }

        public void RemoveByName(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return;
            }
            string sName = name.Trim().ToLowerInvariant();

            if (m_aFilesHash.ContainsKey(sName))
            {
                m_aFilesHash.Remove(sName);
                // The list entry is matched by name ignoring case, and only the first match is
                // removed.
                for (int i = 0; i < m_aFiles.Count; i++)
                {
                    var oWSOpenFile = m_aFiles[i] as IWAddinFile;
                    if (String.Compare(oWSOpenFile.Name, sName, StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        m_aFiles.Remove(oWSOpenFile);
                        break;
                    }
                }
            }
        }

        public void RemoveByObject(object element)
        {
            var oWSOpenFile = element as IWAddinFile;
            if (oWSOpenFile == null)
                return;
            // List membership is decided by Equals, and the hash key is taken from the file's
            // current Name.
            if (m_aFiles.Contains(element))
            {
                m_aFilesHash.Remove(oWSOpenFile.Name.ToLowerInvariant());
                m_aFiles.Remove(element);
            }
        }

        public void RemoveByIndex(int index)
        {
            if (index >= m_aFiles.Count)
            {
                throw new RangeException(RangeException.RangeErrors.IndexOutOfRange);
            }

            var oWSOpenFile = m_aFiles[index] as IWAddinFile;
            if(oWSOpenFile != null)
            {
                m_aFilesHash.Remove(oWSOpenFile.Name.ToLowerInvariant());
                m_aFiles.RemoveAt(index);
            }
        }

        public void Clear()
        {
            m_aFilesHash.Clear();
            m_aFiles.Clear();
        }

        public int Count
        {
            // DispId 0 makes Count the COM default member, matching the DefaultMember attribute on
            // the class.
            [DispId(0)]
            get
            {
                return m_aFiles.Count;
            }
        }
        public IEnumerator GetEnumerator()
        {
            return m_aFiles.GetEnumerator();
        }
    }
}
