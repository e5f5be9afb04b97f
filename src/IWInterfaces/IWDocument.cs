/*
 * A server document, known here only by its settable file path.
 */
namespace weldaVo.IWInterfaces
{
	public interface IWDocument
	{
		string FilePath { get; set; }
	}
}
