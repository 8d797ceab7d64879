namespace System.Runtime.CompilerServices
{

    /// <summary>
    /// 初始化拓展方法所需的 ExtensionAttribute 定义。 
    /// 这样您可以使用拓展方法和 Lambda。
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly |
                    AttributeTargets.Class |
                    AttributeTargets.Method,
                     AllowMultiple = false)]
    public sealed class ExtensionAttribute : Attribute
    {
        /// <summary>
        /// The compiler looks this attribute up by its full name, so the namespace and class name
        /// must not change.
        /// </summary>
        public ExtensionAttribute()
            : base()
        {
        }
    }

}
