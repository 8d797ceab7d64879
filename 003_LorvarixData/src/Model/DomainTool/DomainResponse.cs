/*
 * Holds a reply's code, message text and result, each property simply reading and writing its own
 * private field.
 */
using System;

namespace Lorvarix.Data.Model.DomainTool
{
    public class DomainResponse
    {
        private String errcode;

        public String code
        {
            get { return errcode; }
            set { errcode = value; }
        }
        private String errmsg;

        public String text
        {
            get { return errmsg; }
            set { errmsg = value; }
        }
        private object result;

        /// <summary>
        /// Typed as object, so callers must cast or check the value before using it as a list.
        /// </summary>
        public object lists
        {
            get { return result; }
            set { result = value; }
        }
    }
}
