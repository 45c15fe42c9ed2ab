namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsMallTemplateGetRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsMallTemplateGetResponse : PDDResponse
    {
    }
}
