namespace Lorvarix.LinkExchange.Common
{
    /// <summary>
    /// What closing the main window does, as the user chose it in Min_Close: ShowMe tells whether
    /// to ask (no choice kept), Cancel whether the kept choice is to exit rather than go to the tray.
    /// </summary>
    public class SoftCloseAlert
    {
        public const string RememberKey = "close.remember";
        public const string ExitKey = "close.exit";

        public bool Cancel
        {
            get { return Config.GetValue(ExitKey, "False") == "True"; }
        }

        public bool ShowMe()
        {
            return Config.GetValue(RememberKey, "False") != "True";
        }

        /// <summary>Keeps the choice (or forgets it, so the question comes back).</summary>
        public static void Save(bool remember, bool exit)
        {
            Config.SetValue(RememberKey, remember);
            Config.SetValue(ExitKey, exit);
        }
    }
}
