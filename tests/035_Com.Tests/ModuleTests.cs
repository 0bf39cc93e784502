using System.Linq;
using Android.Runtime;
using Com.Valnolor.Tracker.Modules.Internal;
using Java.Interop;

namespace Com.Tests
{
    public class ModuleTests
    {
        // B4: a tracker module that Java hands over gets a peer, and setting its controller reaches Java's Module.setController.
        [Fact]
        public void Controller_SetReachesJavaWithTheController()
        {
            var module = Java.Lang.Object.GetObject<Module>(JNIEnv.AllocObject("com/valnolor/tracker/modules/internal/Module"), JniHandleOwnership.TransferLocalRef);
            var controller = new Java.Lang.Object();

            module.Controller = controller;

            var call = JniCallLog.Calls.Last(c => c.Target == module);
            Assert.Equal("com/valnolor/tracker/modules/internal/Module.setController.(Lcom/valnolor/tracker/modules/internal/ModuleControllerApi;)V", call.ToString());
            Assert.Same(controller, Assert.Single(call.Arguments));
        }
    }
}
