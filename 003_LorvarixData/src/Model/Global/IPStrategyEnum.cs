
/*
 * IP strategies, numbered by position; DIRECT is 0 and therefore the default.
 */
namespace Lorvarix.Data.Model.Global
{
    public enum IPStrategyEnum
    {
        DIRECT,
        ADSL,
        ROUTE,
        HTTPPROXY,
        RANGE
    }
}
