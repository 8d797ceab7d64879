/*
 * Abstract controller base that links itself to the view passed in at construction.
 */
using System;
using Lorvarix.Framework.Interfaces;

namespace Lorvarix.Framework.Controllers
{
    public abstract class Controller:IController, IDisposable
    {
        public Controller(IView view)
        {
            View = view;
            // Registration runs inside the base constructor, before any derived constructor body,
            // so the view holds this controller early.
            View.SetController(this);
        }

        public virtual IView View { get; set; }
        
        public virtual void Dispose()
        {
            
        }
    }
}
