/*
 * Contract for a controller that exposes the view it is bound to.
 */
namespace Lorvarix.Framework.Interfaces
{
    public interface IController
    {
        IView View { get; set; }
    }
}
