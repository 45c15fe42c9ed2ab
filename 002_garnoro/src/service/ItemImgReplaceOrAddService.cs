/*
 * Uploads a local image, sent as a base64 JPEG data URI, for the given shop and returns its remote
 * URL; on failure it returns an empty string and passes back any error text through msg.
 */
using PDDSDK.Request;
using PDDSDK.Response;

namespace garnoro.service
{
    public class ItemImgReplaceOrAddService
    {
        public string UpdatePic(string imageFileName, int shopId, out string msg)
        {
            msg = "";
            //根据本地文件上传图片获取远程路径
            pddGoodsPictureUploadResponse pddRes = APIUtil.pddGoodsPictureUpload(new pddGoodsPictureUploadRequest()
            {
                image = "data:image/jpeg;base64," + ImageUtil.ImgToBase64String(imageFileName)
            }, shopId);
            // Success requires a non-empty url; anything else counts as failure.
            if (pddRes != null && pddRes.UploadResult != null && !string.IsNullOrEmpty(pddRes.UploadResult.url))
            {
                return pddRes.UploadResult.url;
            }
            else if(pddRes!=null &&pddRes.errorResponse!=null)
            {
                msg = pddRes.errorResponse.error_msg;
            }
            // msg can still be empty here when the response was null or had no error part.
            return "";
        }
    }
}
