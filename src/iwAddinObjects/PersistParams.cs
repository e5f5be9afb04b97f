/*
 * Holds the options for a fixed-format export and saves four of them as per-user registry values.
 * OpenAfterExport goes under General, UseISO19005_1 and BitmapMissingFonts under PDF, and KeepIRM
 * under XPS. The constructor sets the defaults, Load overwrites them with any readable stored
 * values, and Persist writes the current values back. Load keeps the writable root key it opens in
 * m_reg, and Persist creates the key tree only when m_reg is still null. The output file name,
 * save disposition, optimization target and relate flag live only in memory.
 */
using System;
using weldaVo.IWInterfaces;
using Microsoft.Win32;
using System.Runtime.InteropServices;
using Com.weldaVo.iwCommandUtilities;

namespace Com.weldaVo.iwAddinObjects
{
	[Guid("F8AB95B5-1674-45d5-9E36-231CFF4EB64A")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[ComVisible(true)]
	public class PersistParams
	{
		private string ExportAsFixedFormatPath = "SOFTWARE\\Interwoven\\WorkSite\\8.0\\iManExt\\ExportAsFixedFormat";
		private string GeneralSubkey = "General";
		private string strOpenAfterExport = "OpenAfterExport";
		private string strUseISO19005_1 = "UseISO19005_1";
		private string strBitmapMissingFonts = "BitmapMissingFonts";
		private string strKeepIRM = "KeepIRM";
		private string PDFSubkey = "PDF";
		private string XPSSubkey = "XPS";
		protected object m_OutputFileName;
		protected bool m_OpenAfterExport;
		protected bool m_KeepIRM;
		protected bool m_BitmapMissingFonts;
		protected bool m_UseISO19005_1;
		private OptimizeFor _enOptimizeFor;
		private IWEnumSaveDisposition m_SaveDisposition;
		private bool m_RelateToFixedFormatDocument;
		protected RegistryKey m_reg;

		/// <summary>
		/// These defaults stay in effect for any setting that Load finds no key, subkey or parsable
		/// value for.
		/// </summary>
		public PersistParams()
		{
			this.m_OutputFileName = null;
			this.m_OpenAfterExport = true;
			this.m_KeepIRM = true;
			this.m_BitmapMissingFonts = true;
			this.m_UseISO19005_1 = false;
			this.m_SaveDisposition = IWEnumSaveDisposition.IW_SAVE_DISPOSITION_DEFAULT;
			this.m_RelateToFixedFormatDocument = false;
		}

		public object OutputFileName
		{
			get
			{
				return this.m_OutputFileName;
			}
			set
			{
				this.m_OutputFileName = value;
			}
		}

		public bool OpenAfterExport
		{
			get
			{
				return this.m_OpenAfterExport;
			}
			set
			{
				this.m_OpenAfterExport = value;
			}
		}

		public bool KeepIRM
		{
			get
			{
				return this.m_KeepIRM;
			}
			set
			{
				this.m_KeepIRM = value;
			}
		}

		public bool BitmapMissingFonts
		{
			get
			{
				return this.m_BitmapMissingFonts;
			}
			set
			{
				this.m_BitmapMissingFonts = value;
			}
		}

		public bool UseISO19005_1
		{
			get
			{
				return this.m_UseISO19005_1;
			}
			set
			{
				this.m_UseISO19005_1 = value;
			}
		}

		public IWEnumSaveDisposition SaveDisposition
		{
			get
			{
				return this.m_SaveDisposition;
			}
			set
			{
				this.m_SaveDisposition = value;
			}
		}

		public bool RelateToFixedFormatDocument
		{
			get
			{
				return this.m_RelateToFixedFormatDocument;
			}
			set
			{
				this.m_RelateToFixedFormatDocument = value;
			}
		}

		/// <summary>
		/// Each setting is read as a string and parsed with bool.TryParse. A missing value
		/// (GetValue returns null) or text such as "yes" leaves the field as it was, while "True"
		/// or "false" is applied. A value stored as a non-string type makes the cast throw, and the
		/// empty catch then skips every setting read after it. The result is true on every path.
		/// </summary>
		public virtual bool Load()
		{
			var bLoaded = true;
			var bTmp = false;
			try
			{
				// The key is opened writable and kept in m_reg, which lets Persist skip creating
				// the key tree.
				this.m_reg = Registry.CurrentUser.OpenSubKey(this.ExportAsFixedFormatPath, true);
				if (this.m_reg != null)
				{
					var subkey = this.m_reg.OpenSubKey(this.GeneralSubkey);
					if (subkey != null)
					{
						if (bool.TryParse((string)subkey.GetValue(this.strOpenAfterExport), out bTmp))
						{
							this.m_OpenAfterExport = bTmp;
						}
						subkey.Close();
					}
					subkey = this.m_reg.OpenSubKey(this.PDFSubkey);
					if (subkey != null)
					{
						if (bool.TryParse((string)subkey.GetValue(this.strUseISO19005_1), out bTmp))
						{
							this.m_UseISO19005_1 = bTmp;
						}
						if (bool.TryParse((string)subkey.GetValue(this.strBitmapMissingFonts), out bTmp))
						{
							this.m_BitmapMissingFonts = bTmp;
						}
						subkey.Close();
					}
					subkey = this.m_reg.OpenSubKey(this.XPSSubkey);
					if (subkey != null)
					{
						if (bool.TryParse((string)subkey.GetValue(this.strKeepIRM), out bTmp))
						{
							this.m_KeepIRM = bTmp;
						}
						subkey.Close();
					}
				}
			}
			catch
			{
			}
			return bLoaded;
		}

		/// <summary>
		/// SetValue with a bool stores the text "True" or "False", which is the form Load parses
		/// back.
		/// </summary>
		public virtual bool Persist()
		{
			var bPersisted = false;
			// m_reg is null when Load was not called or found no key. In that case the root and
			// its three subkeys are created and closed, then reopened below for writing.
			if (this.m_reg == null)
			{
				this.m_reg = Registry.CurrentUser.CreateSubKey(this.ExportAsFixedFormatPath);
				this.m_reg.CreateSubKey(this.GeneralSubkey);
				this.m_reg.CreateSubKey(this.PDFSubkey);
				this.m_reg.CreateSubKey(this.XPSSubkey);
				this.m_reg.Close();
			}
			this.m_reg = Registry.CurrentUser.OpenSubKey(this.ExportAsFixedFormatPath, true);
			if (this.m_reg != null)
			{
				var subkey = m_reg.OpenSubKey(this.GeneralSubkey, true);
				// This covers a subkey that was deleted while the root key still exists.
				if (subkey == null)
				{
					subkey = m_reg.CreateSubKey(this.GeneralSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
				}
				if (subkey != null)
				{
					subkey.SetValue(this.strOpenAfterExport, this.m_OpenAfterExport);
					subkey.Close();
				}
				subkey = m_reg.OpenSubKey(this.PDFSubkey, true);
				if (subkey == null)
				{
					subkey = m_reg.CreateSubKey(this.PDFSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
				}
				if (subkey != null)
				{
					subkey.SetValue(this.strUseISO19005_1, this.m_UseISO19005_1);
					subkey.SetValue(this.strBitmapMissingFonts, this.m_BitmapMissingFonts);
					subkey.Close();
				}
				subkey = m_reg.OpenSubKey(this.XPSSubkey, true);
				if (subkey == null)
				{
					subkey = m_reg.CreateSubKey(this.XPSSubkey, RegistryKeyPermissionCheck.ReadWriteSubTree);
				}
				if (subkey != null)
				{
					subkey.SetValue(this.strKeepIRM, this.m_KeepIRM);
					subkey.Close();
				}
			}
			return bPersisted;
		}

		public OptimizeFor ExportOptimizeFor
		{
			get
			{
				return this._enOptimizeFor;
			}
			set
			{
				this._enOptimizeFor = value;
			}
		}
	}
}
