/*
 * Runs a Taobao material search request through a new TOP client built from LMTop's URL, app key
 * and secret.
 */
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace garnoro.service
{
    public static class LMAPIUtil
    {
		public static TbkDgMaterialOptionalResponse TbkDgMaterialOptional(TbkDgMaterialOptionalRequest request)
		{
			DefaultTopClient client = new DefaultTopClient(LMTop.url, LMTop.app_key, LMTop.app_secret);
			return client.Execute(request);
		}
	}
}
