/*
 * View not tied to any UI control, which stores the typed controller it is given.
 */
using Lorvarix.Framework.Controllers;
using Lorvarix.Framework.Interfaces;

namespace Lorvarix.Framework.Views
{
    public class View<T>:IView<T> where T:Controller
    {
        public virtual T Controller { get; set; }
        public virtual void SetController(T controller)
        {
            Controller = controller;
        }
        /// <summary>
        /// Called by the Controller constructor; a controller that is not a T makes this cast throw
        /// InvalidCastException.
        /// </summary>
        void IView.SetController(IController controller)
        {
            SetController((T) controller);
        }
    }
}
