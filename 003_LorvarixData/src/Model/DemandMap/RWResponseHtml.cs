/*
 * Plain data holder with two settable string properties and no logic.
 */
namespace Lorvarix.Data.Model.DemandMap
{
    public class RWResponseHtml
    {
        public string Words { get; set; }
        public string RWFrom { get; set; }


    }
}
