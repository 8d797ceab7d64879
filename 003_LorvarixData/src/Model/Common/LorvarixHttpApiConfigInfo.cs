namespace Lorvarix.Data.Model.Common
{
    /// <summary>
    /// Where the link-exchange web service answers.
    /// </summary>
    public class LorvarixHttpApiConfigInfo
    {
        /// <summary>Base address, ending with "/".</summary>
        public string ApiUrl { get; set; }

        /// <summary>Milliseconds.</summary>
        public int Timeout { get; set; }
    }
}
