namespace Lorvarix.Data.Model.Common
{
    /// <summary>
    /// Function groups, numbered by position; Frequency is 0 and the default value.
    /// </summary>
    public enum LorvarixFunGroup
    {
        Frequency,
        OptimizeAssist,
        EncodeConvert,
        Tools,
        Others,
        Search
    }
}
