using System;

namespace Lorvarix.Data.Model.User
{
    /// <summary>
    /// 会员每日限制: the signed-in user's daily limits by user type (LoginInfo.CurrentUser.VipType).
    /// A value of 0 or less means no limit.
    /// </summary>
    public static class VIPLimit
    {
        // Free, Student, Vip, SiteVip, SuperUser; no login counts as Free.
        private static readonly int[] ExchangeTimesPerSitePerDay = { 3, 5, 10, 20, -1 };
        private static readonly int[] SuperExchangeTimesPerDay = { 1, 2, 5, 10, -1 };
        private static readonly int[] BatchExchangeTimesPerDay = { 10, 20, 50, 100, -1 };
        private static readonly int[] UpdateExchangeTimesPerDay = { 1, 2, 5, 10, -1 };
        private static readonly int[] UpdateExchangeTimesInterval = { 24, 12, 6, 2, -1 };

        private static int Of(int[] limits)
        {
            int type = LoginInfo.CurrentUser.VipType;
            return limits[Math.Max(0, Math.Min(limits.Length - 1, type))];
        }

        /// <summary>Applications to one site per day.</summary>
        public static int MaxExchangeTimesPerSitePerDay
        {
            get { return Of(ExchangeTimesPerSitePerDay); }
        }

        /// <summary>Super applications per day.</summary>
        public static int MaxSuperExchangeTimesPerDay
        {
            get { return Of(SuperExchangeTimesPerDay); }
        }

        /// <summary>Applications made through batch apply per own site per day.</summary>
        public static int MaxBatchExchangeTimesPerDay
        {
            get { return Of(BatchExchangeTimesPerDay); }
        }

        /// <summary>Site updates per day.</summary>
        public static int MaxUpdateExchangeTimesPerDay
        {
            get { return Of(UpdateExchangeTimesPerDay); }
        }

        /// <summary>Hours that must pass between two updates of one site.</summary>
        public static int MaxUpdateExchangeTimesInterval
        {
            get { return Of(UpdateExchangeTimesInterval); }
        }

        public static string MaxExchangeTimesLimitTips()
        {
            return string.Format("{0}每天对同一网站最多申请{1}次，请明天再试或升级会员。", LoginInfo.CurrentUser.VipTypeName, MaxExchangeTimesPerSitePerDay);
        }

        public static string MaxSuperExchangeTimesLimitTips()
        {
            return string.Format("{0}每天最多超级申请{1}次，请明天再试或升级会员。", LoginInfo.CurrentUser.VipTypeName, MaxSuperExchangeTimesPerDay);
        }

        public static string MaxUpdateExchangeTimesLimitTips()
        {
            return string.Format("{0}每天最多更新{1}次网站，请明天再试或升级会员。", LoginInfo.CurrentUser.VipTypeName, MaxUpdateExchangeTimesPerDay);
        }
    }
}
