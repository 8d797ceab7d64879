/*
 * Views accept a controller untyped; the generic form adds a typed controller property and setter.
 */
namespace Lorvarix.Framework.Interfaces
{
    public interface IView
    {
        void SetController(IController controller);
    }

    public interface IView<T>:IView where T:IController
    {
        T Controller { get; set; }

        void SetController(T controller);
    }
}
