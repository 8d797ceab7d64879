namespace Lorvarix.Core.Const
{
    /// <summary>
    /// Структура содержащая в себе данные заголовка Content-Type, для работы контейнера Request-Response для протокола Http
    /// </summary>
    public class ContentTypeConst
    {
        //Данные заголовков
        /// <summary>
        /// html страница
        /// </summary>
        public const string TextHtml = "text/html";
        /// <summary>
        /// json объект
        /// </summary>
        public const string Json = "application/json";
        /// <summary>
        /// javaScript код
        /// </summary>
        public const string JavaScript = "text/javascript";
    }
}
