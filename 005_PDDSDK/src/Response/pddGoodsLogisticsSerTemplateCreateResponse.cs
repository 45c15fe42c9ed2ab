namespace PDDSDK.Response
{
    /// <summary>
    /// Reply of pddGoodsLogisticsSerTemplateCreateRequest; nothing reads more than the PDDResponse fields.
    /// </summary>
    public class pddGoodsLogisticsSerTemplateCreateResponse : PDDResponse
    {
    }
}
