/*
 * UserControl serving as the view for a controller of type T, which stores the controller it is
 * given.
 */
using System.Windows.Forms;
using Lorvarix.Framework.Controllers;
using Lorvarix.Framework.Interfaces;

namespace Lorvarix.Framework.Views
{
   public class UserControlView<T>:UserControl,IView<T> where T:Controller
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
