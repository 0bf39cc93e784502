/*
 * Declares the managed binding for a Java interface whose only member returns an event name,
 * registered against IEventTypeApiInvoker in the SyreRo assembly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Valnolor.Tracker.Events {
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventTypeApi']"
    [Register ("com/valnolor/tracker/events/EventTypeApi", "", "Com.Valnolor.Tracker.Events.IEventTypeApiInvoker")]
    public interface IEventTypeApi : global::System.IDisposable, global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
    		// Metadata.xml XPath method reference: path="/api/package[@name='com.valnolor.tracker.events']/interface[@name='EventTypeApi']/method[@name='getEventName' and count(parameter)=0]"
    		string? EventName {
    			// Binds the getter to Java getEventName, ()Ljava/lang/String;, returning a
    			// nullable string through GetGetEventNameHandler on IEventTypeApiInvoker.
    			[Register ("getEventName", "()Ljava/lang/String;", "GetGetEventNameHandler:Com.Valnolor.Tracker.Events.IEventTypeApiInvoker, SyreRo")]
    			get;
    		}
    
    }
}
