/*
 * Describes one file by directory, name and extension, and lazily resolves and caches the
 * IWDocument behind it. FullName and Path split or join these parts. GetWDocument reloads the
 * document only when the file's write time has changed or the cache is older than a timeout read
 * from the registry, which defaults to 60 seconds. A document assigned through WDocument is kept
 * without checking the file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Com.weldaVo.iwCommandUtilities;
using Com.weldaVo.IWAddinInterfaces;
using weldaVo.IWInterfaces;
using weldaVo.Utilities;

namespace Com.weldaVo.iwAddinObjects
{
    [Guid("35394D85-CDFC-42A3-A046-F8CCBBE6AB76")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Serializable]
    [System.Reflection.DefaultMember("Name")]
    public class WAddinFile : IWAddinFileCache, IWAddinFile
    {
        public WAddinFile()
        {
            _nTimeout = GetTimeOutValue();
            FileType = EnumFileType.TypeNormal;
            // The cache age checked in GetWDocument counts from this moment until the first
            // reload.
            _lstCachedUtcTime = DateTime.UtcNow;
        }

        private string _sPath;
        private IWDocument _wDocument;
        private DateTime _lstWriteUtcTime;
        private DateTime _lstCachedUtcTime;
        private const int DEFAULT_TIMEOUT = 60; // in seconds
        private int _nTimeout;
        private bool _bInitializedWDocument;

        public string Name { get; set; }
        public string DefaultDescription { get; set; }
        public string Extension { get; set; }

        private readonly object _thisLock = new object();
        public string FullName
        {
            get
            {
                // With no directory the bare Name is returned; otherwise "C:\docs\" and "a.docx"
                // combine to "C:\docs\a.docx".
                if (string.IsNullOrEmpty(_sPath))
                {
                    return Name;
                }
                return string.IsNullOrEmpty(Name) ? _sPath : System.IO.Path.Combine(_sPath, Name);
            }
            set
            {
                // For example, " C:\docs\a.docx " is trimmed and gives Name "a.docx", Extension
                // ".docx" and directory "C:\docs\", the text before the last "a.docx". A bare file
                // name gives index 0, so the previous directory is kept.
                string sFullName = (value == null) ? null : value.Trim();
                try
                {
                    if (!string.IsNullOrEmpty(sFullName))
                    {
                        Name = System.IO.Path.GetFileName(sFullName);
                        Extension = System.IO.Path.GetExtension(sFullName);

                        var idx = sFullName.LastIndexOf(Name);
                        if (idx > 0)
                        {
                            _sPath = sFullName.Substring(0, idx);
                        }
                    }
                    else
                    {
                        _sPath = string.Empty;
                        Name = string.Empty;
                        Extension = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    Log.PublishException(ExceptionType.SystemException, ex, "Set FullName");
                }
            }
        }

        public string Path
        {
            get { return _sPath; }
            set
            {
                // With no Name set, the value is split: "C:\docs\a.docx" gives Name "a.docx" and
                // directory "C:\docs\". With a Name already set, the value is taken as the
                // directory.
                _sPath = !string.IsNullOrEmpty(value) ? value.Trim() : string.Empty;
                if (!string.IsNullOrEmpty(_sPath))
                {
                    if (string.IsNullOrEmpty(Name))
                    {
                        Name = System.IO.Path.GetFileName(_sPath);
                        _sPath = System.IO.Path.GetDirectoryName(_sPath);
                        Extension = System.IO.Path.GetExtension(Name);
                    }
                    else
                    {
                        Extension = System.IO.Path.GetExtension(Name);
                    }

                    if (!_sPath.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
                        _sPath += System.IO.Path.DirectorySeparatorChar;
                }
            }
        }

        public EnumFileType FileType { get; set; }
        public object Object { get; set; }
        public string ObjectID { get; set; }
        public string LinkedTarget { get; set; }
        public bool ReadOnly { get; set; }
        public IWDocument WDocument
        {
            get { return GetWDocument(); }
            set
            {
                // Setting the write time to MinValue makes GetWDocument return an assigned
                // non-null document without comparing file times.
                _bInitializedWDocument = true;

                _wDocument = value;
                if(_wDocument != null)
                {
                    _lstWriteUtcTime = DateTime.MinValue;
                }
            }
        }
        public string LinkDisplayText { get; set; }
        public DateTime LastCachedUtcTime
        {
            get { return _lstCachedUtcTime; }
        }

        public IWDocument CachedWDocument
        {
            get
            {
                return _bInitializedWDocument ? _wDocument : GetWDocument();
            }
        }

        public void WriteDocumentProfile(IWDocument wDocument)
        {
            // The lock serializes profile writes on one instance; a null argument falls back to
            // the WDocument getter, which may reload the document.
            lock (_thisLock)
            {
                if(wDocument == null)
                    wDocument = WDocument;

                WDocProfileManager.WriteDocumentProfile(wDocument, FullName);
            }
        }

        public IWDriveDocument DriveDocument { get; set; }

        private IWDocument GetWDocument()
        {
            try
            {
                string sFullName = FullName;

                // With no name or no directory there is nothing to look up, and the flag that
                // CachedWDocument reads stays unset.
                if (string.IsNullOrEmpty(sFullName))
                    return _wDocument;

                if (string.IsNullOrEmpty(Path))
                    return _wDocument;

                _bInitializedWDocument = true;
                // When FileUtil.FileExists reports 2, or reports 0 below while a document is held,
                // the stored document is returned without a reload.
                if (FileUtil.FileExists(sFullName) == 2)
                    return _wDocument;

                //If the end user simply open a local file, the document object will have an empty FilePath
                if (_wDocument != null && string.IsNullOrEmpty(_wDocument.FilePath))
                {
                    _wDocument.FilePath = sFullName;
                }

                if (_wDocument != null && (_lstWriteUtcTime == DateTime.MinValue || FileUtil.FileExists(sFullName) == 0))
                {
                    return _wDocument;
                }

                var oFInfo = new FileInfo(sFullName);
                // With the 60-second default, an unchanged write time and a cache age of 30
                // seconds return the stored document. At 61 seconds, or after any write, the
                // document is looked up again.
                if (_wDocument != null && (_lstWriteUtcTime == oFInfo.LastWriteTimeUtc) &&
                    (DateTime.UtcNow - LastCachedUtcTime).TotalSeconds <= _nTimeout)
                {
                    return _wDocument;
                }
                // The timestamps are updated before the lookup, so if the lookup throws, the old
                // document is served until the next change or timeout.
                _lstWriteUtcTime = oFInfo.LastWriteTimeUtc;
                _lstCachedUtcTime = DateTime.UtcNow;

                var sDir = System.IO.Path.GetDirectoryName(sFullName);
                // Directories containing a segment named nrportbl, matched ignoring case, are
                // never looked up.
                if (!string.IsNullOrEmpty(sDir) &&
                    !sDir.ToLowerInvariant().Contains(System.IO.Path.DirectorySeparatorChar + "nrportbl" + System.IO.Path.DirectorySeparatorChar))
                {
                    _wDocument = WDocumentManager.GetWObjectFromPath(sFullName);
                }
            }
            catch (Exception e)
            {
                Log.PublishException(ExceptionType.SystemException, e, "GetWDocument");
            }
            return _wDocument;
        }

        private int GetTimeOutValue()
        {
            using (var oKey = IWorkRegistry.CurrentUser.Invoke().OpenSubKey("Software\\weldaVo\\Work\\10.0\\Client\\", false))
            {
                if (oKey == null)
                    return DEFAULT_TIMEOUT;
                int returnValue;
                // Text that is not a whole number parses to 0 and, like zero or a negative number,
                // falls back to the default: "abc" or "-5" give 60, while "120" gives 120.
                int.TryParse(oKey.GetValue("DocumentCacheTimeout", DEFAULT_TIMEOUT).ToString(), out returnValue);
                if (returnValue > 0)
                    return returnValue;
            }
            return DEFAULT_TIMEOUT;
        }
    }
}
