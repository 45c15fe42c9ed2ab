using Newtonsoft.Json;

namespace CommonUtil
{
	public static class JsonHelper
	{
		public static string Serializer(object obj)
		{
			return JsonConvert.SerializeObject(obj);
		}
	}
}
