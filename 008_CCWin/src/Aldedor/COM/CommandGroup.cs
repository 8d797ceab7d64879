using System;

namespace Aldedor.COM
{
    class CommandGroup
    {
        /// <summary>
        /// Command group identifier for MSHTML commands. The value must stay exactly as written.
        /// </summary>
        public static Guid CGID_MSHTML = new Guid("de4ba900-59ca-11cf-9592-444553540000");
    }
}
