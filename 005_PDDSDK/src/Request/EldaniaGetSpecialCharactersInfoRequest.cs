/*
 * Describes a POST call to pdd.eldania.get.special.characters.info that takes no inputs, so
 * GetParameters returns a fresh, empty PDDDictionary on each call.
 */
using System.Collections.Generic;
using PDDSDK.Response;

namespace PDDSDK.Request
{
    public class EldaniaGetSpecialCharactersInfoRequest : IPDDRequest<EldaniaGetSpecialCharactersInfoResponse>
    {
        public string GetApiName()
        {
            return "pdd.eldania.get.special.characters.info";
        }

        public string GetMethod()
        {
            return "POST";
        }

        public IDictionary<string, string> GetParameters()
        {
            return new PDDDictionary();
        }
    }
}
