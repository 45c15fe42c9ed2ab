namespace garnoro.entity.jsonResult
{
    /// <summary>
    /// 商品上传状态
    /// </summary>
    public enum UploadStatus
    {
        未上 = 0
    }
}
