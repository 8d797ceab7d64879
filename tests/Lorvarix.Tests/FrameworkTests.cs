using Lorvarix.Framework.Controllers;
using Lorvarix.Framework.Interfaces;
using Lorvarix.Framework.Views;
using Xunit;

namespace Lorvarix.Tests
{
    public class FrameworkTests
    {
        private class SiteController : Controller
        {
            public SiteController(IView view) : base(view) { }
        }

        [Fact]
        public void ControllerPairsItselfWithItsUserControlView()
        {
            var view = new UserControlView<SiteController>();
            var controller = new SiteController(view);
            Assert.Same(view, controller.View);
            Assert.Same(controller, view.Controller);
        }
    }
}
