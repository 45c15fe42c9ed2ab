namespace garnoro.entity.jsonResult
{
    /// <summary>
    /// Upload state of a collected item (item.uploadstatus): 0 is not uploaded.
    /// </summary>
    public enum UploadStatus
    {
        未上 = 0
    }
}
