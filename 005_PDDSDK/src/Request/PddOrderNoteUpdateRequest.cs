/*
 * Describes an API call with four caller-set values (Note, Tag, Ttag_name, Order_sn).
 * GetParameters maps each of them to a key from the JQPKxAbtTS lookup, and the name and method
 * come from the same lookup.
 */
using System.Collections.Generic;
using PDDSDK.Response;
using static i6fGGru264tNxfOi35.VY7avSQbi8lPaaxRRT;
namespace PDDSDK.Request
{
	public class PddOrderNoteUpdateRequest : IPDDRequest<PddOrderNoteUpdateResponse> 
    {
        public string Note { get; set; }
        public int Tag { get; set; }
        public string Ttag_name { get; set; }
        public string Order_sn { get; set; }

        public PddOrderNoteUpdateRequest()
        {
            zXtF3qnzdj96T();
        }

        public string GetApiName()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17584);
        }

        public string GetMethod()
        {
            return Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(1846);
        }

        public IDictionary<string, string> GetParameters()
        {
            // Tag is passed as an int and the others as strings. Order_sn uses key 8428, the same
            // key PddOrderInformationGetRequest uses for its Order_Sn.
            return new PDDDictionary { { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17630), Note }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17642), Tag },{ Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(17652),  Ttag_name }, { Jb7v7LVMw3G4eUGhbI.e8wEl7Uib414wF3Cwj.JQPKxAbtTS(8428), Order_sn } };
        }
    }
}
