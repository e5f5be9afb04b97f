/*
 * Contract for one file an add-in works on: its name parts, type, flags and linked object, the
 * server document found for its path, and WriteDocumentProfile, which records a document for that
 * path.
 */
using weldaVo.IWInterfaces;

namespace Com.weldaVo.IWAddinInterfaces
{
	public interface IWAddinFile
	{
		string Name { get; set; }
		string DefaultDescription { get; set; }
		string Extension { get; set; }
		string FullName { get; set; }
		string Path { get; set; }
		EnumFileType FileType { get; set; }
		object Object { get; set; }
		string ObjectID { get; set; }
		string LinkedTarget { get; set; }
		bool ReadOnly { get; set; }
		IWDocument WDocument { get; set; }
		string LinkDisplayText { get; set; }
		void WriteDocumentProfile(IWDocument wDocument);
		IWDriveDocument DriveDocument { get; set; }
	}
}
