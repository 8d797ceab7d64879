/*
 * Holds four strings as a plain mutable record: each public property reads and writes its own
 * private field directly, with no validation or conversion, so every value stays null until
 * assigned.
 */
namespace Lorvarix.Data.BLL
{
    public class LoginQrcode
    {
        private string codeValue;

        private string qrcodeValue;

        private string sceneStrValue;

        private string sceneRnValue;

        /// <summary>
        /// The getter returns whatever was last set, including null or an empty string; the other
        /// three properties work the same way.
        /// </summary>
        public string code
        {
            get
            {
                return this.codeValue;
            }
            set
            {
                this.codeValue = value;
            }
        }

        public string qrcode
        {
            get
            {
                return this.qrcodeValue;
            }
            set
            {
                this.qrcodeValue = value;
            }
        }

        public string sceneStr
        {
            get
            {
                return this.sceneStrValue;
            }
            set
            {
                this.sceneStrValue = value;
            }
        }

        /// <summary>
        /// As with the other properties, any string is accepted, so callers must check its contents
        /// themselves.
        /// </summary>
        public string sceneRn
        {
            get
            {
                return this.sceneRnValue;
            }
            set
            {
                this.sceneRnValue = value;
            }
        }
    }
}
