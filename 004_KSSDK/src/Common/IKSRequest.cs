using System.Collections.Generic;

namespace KSSDK.Common{
	/// <summary>
	/// An interface for all request objects.
	/// </summary>
	public interface IKSRequest<T> where T : KSResponse{
		string GetApiName ();
		string GetMethod ();
		string GetOrPost ();
		IDictionary<string, string> GetParameters ();	
		/// <summary>
		/// Same parameters as objects, for values that are not plain strings.
		/// </summary>
		IDictionary<string,object> GetParametersForObj();
	}
}
