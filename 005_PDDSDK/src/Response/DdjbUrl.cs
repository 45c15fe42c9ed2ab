namespace PDDSDK.Response
{
    /// <summary>
    /// One item of the generated promotion link list; no caller reads its fields.
    /// </summary>
    public class DdjbUrl
    {
    }
}
