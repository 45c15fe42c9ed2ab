/*
 * Declares a contract that turns a response string into a caller-chosen KSResponse subtype.
 */
namespace KSSDK.Common{
	public interface IKSParser{
		T ParseToXml<T>(string responseResult) where T : KSResponse;
		T ParseToJson<T>(string responseResult) where T : KSResponse;
	}
}
