using System;

namespace Lorvarix.Data.Model
{
    /// <summary>
    /// 登录用户信息: the signed-in user of this client (CurrentUser).
    /// </summary>
    public class LoginInfo
    {
        private static LoginInfo currentUser = new LoginInfo();

        public static LoginInfo CurrentUser
        {
            get { return currentUser; }
            set { currentUser = value ?? new LoginInfo(); }
        }

        public LoginInfo()
        {
            UserID = "";
            UserName = "";
            UserQQ = "";
            Email = "";
            VipType = (int)UserTypeEnum.NoLogin;
            LastVipType = (int)UserTypeEnum.NoLogin;
        }

        public string UserID { get; set; }

        public string UserName { get; set; }

        public string UserQQ { get; set; }

        public string Email { get; set; }

        /// <summary>The user type as its UserTypeEnum number.</summary>
        public int VipType { get; set; }

        /// <summary>The VIP type the user last held (it stays after the VIP expires).</summary>
        public int LastVipType { get; set; }

        /// <summary>Days until the VIP expires; negative once it has expired.</summary>
        public int Vip_expire_date { get; set; }

        public bool IsLogin { get; set; }

        /// <summary>Kept for the session refresh, which signs in again.</summary>
        public string Password { get; set; }

        /// <summary>The service line the sign-in assigned.</summary>
        public string ServiceLine { get; set; }

        public DateTime LoginTime { get; set; }

        public string VipTypeName
        {
            get { return GetVipTypeName(VipType); }
        }

        public string GetVipTypeName(int vipType)
        {
            switch ((UserTypeEnum)vipType)
            {
                case UserTypeEnum.Free:
                    return "免费会员";
                case UserTypeEnum.Student:
                    return "学生会员";
                case UserTypeEnum.Vip:
                    return "VIP会员";
                case UserTypeEnum.SiteVip:
                    return "站长VIP";
                case UserTypeEnum.SuperUser:
                    return "超级会员";
                default:
                    return "未登录";
            }
        }
    }
}
