namespace Lorvarix.Data.Model.Common
{
    /// <summary>
    /// Two software types; SEOGONGJU is 0, so an unset value selects it.
    /// </summary>
    public enum LorvarixSoftType
    {
        SEOGONGJU,
        AILIAN
    }
}
