// Stand-in for the licence service the start activates this copy with. The service can't be had
// here, so it refuses every activation; nothing on this machine makes it grant one.
namespace Lorvarix.Stubs.License
{
    public static class LicenseServer
    {
        public static bool Activate(string product, string machine, out string message)
        {
            message = "licence service unavailable: activation refused";
            return false;
        }
    }
}
