/*
 * Lets managed code call the static drawing and image routines of a Java chart class and read that
 * class's nested enum. Every member goes through one static JniPeerMembers table keyed by the Java
 * class's JNI name. Each static wrapper packs its arguments into a stack array in the exact order
 * of a JNI method descriptor. It then invokes the Java method by name plus descriptor. In its
 * finally block it deletes any Java strings it created and keeps the managed wrappers alive until
 * the call has returned. ResizingBehavior follows the same pattern: it reads its constants as Java
 * static fields and turns valueOf and values results back into managed wrappers.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Cylera.Amazingviews {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='AmazingScoreChart']"
	[global::Android.Runtime.Register ("com/cylera/amazingviews/AmazingScoreChart", DoNotGenerateAcw=true)]
	public class AmazingScoreChart : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, taken from the peer-member table; `new` hides the
		/// inherited class_ref so lookups made through this type resolve this Java class rather
		/// than the base one.
		/// </summary>
		internal new static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the static table to base-class machinery, so instance creation and dispatch
		/// resolve members against this Java class; the attributes hide it from the debugger and
		/// editor completion.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// Together with ThresholdType, tells the runtime which Java class and managed type this
		/// binding level stands for; both read the same table, so they always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected AmazingScoreChart (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.cylera.amazingviews']/class[@name='AmazingScoreChart']/constructor[@name='AmazingScoreChart' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AmazingScoreChart () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already attached to this wrapper, return rather than creating
			// and attaching a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance allocates the Java object for the actual managed type from
				// GetType(). SetHandle then takes over the returned local reference, and
				// FinishCreateInstance runs the no-argument Java constructor "()V". SetHandle must
				// come before FinishCreateInstance because the finishing step works on this
				// wrapper's handle.
				var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		[global::Android.Runtime.Register ("drawIcCircleText", "(Landroid/graphics/Canvas;Landroid/content/Context;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;Ljava/lang/String;FFFFFFFF)V", "")]
		public static unsafe void DrawIcCircleText (global::Android.Graphics.Canvas? canvas, global::Android.Content.Context? context, global::Android.Graphics.RectF? targetFrame, global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior? resizing, string circleText, float circleColorR, float circleColorG, float circleColorB, float circleColorA, float circleTextColorR, float circleTextColorG, float circleTextColorB, float circleTextColorA)
		{
			// Copies the managed string into a new Java string local reference. The finally block
			// deletes it whether or not the Java call throws; without that, every call would leak
			// an entry in JNI's limited local-reference table.
			var native_circleText = JNIEnv.NewString (circleText);
			try {
				// Thirteen slots: four object references, the Java string, then eight floats
				// (circle RGBA, then text RGBA). JNI reads arguments by position, so the order
				// must match the descriptor, where FFFFFFFF are exactly those eight floats.
				JniArgumentValue* __args = stackalloc JniArgumentValue [13];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (context);
				__args [2] = new JniArgumentValue (targetFrame);
				__args [3] = new JniArgumentValue (resizing);
				__args [4] = new JniArgumentValue (native_circleText);
				__args [5] = new JniArgumentValue (circleColorR);
				__args [6] = new JniArgumentValue (circleColorG);
				__args [7] = new JniArgumentValue (circleColorB);
				__args [8] = new JniArgumentValue (circleColorA);
				__args [9] = new JniArgumentValue (circleTextColorR);
				__args [10] = new JniArgumentValue (circleTextColorG);
				__args [11] = new JniArgumentValue (circleTextColorB);
				__args [12] = new JniArgumentValue (circleTextColorA);
				// Looked up by the name-plus-descriptor key. Changing a parameter's type or count
				// without also changing this string and the Register attribute would target a
				// different or missing Java overload.
				_members.StaticMethods.InvokeVoidMethod ("drawIcCircleText.(Landroid/graphics/Canvas;Landroid/content/Context;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;Ljava/lang/String;FFFFFFFF)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_circleText);
				// KeepAlive stops the GC from collecting these wrappers, and releasing their Java
				// references, while the JNI call still uses them. Floats need no guard, and the
				// string was already copied into its own Java reference.
				global::System.GC.KeepAlive (canvas);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (targetFrame);
				global::System.GC.KeepAlive (resizing);
			}
		}

		[global::Android.Runtime.Register ("drawIcCircleText", "(Landroid/graphics/Canvas;Landroid/content/Context;Ljava/lang/String;FFFFFFFF)V", "")]
		public static unsafe void DrawIcCircleText (global::Android.Graphics.Canvas? canvas, global::Android.Content.Context? context, string circleText, float circleColorR, float circleColorG, float circleColorB, float circleColorA, float circleTextColorR, float circleTextColorG, float circleTextColorB, float circleTextColorA)
		{
			var native_circleText = JNIEnv.NewString (circleText);
			try {
				// Overload without targetFrame and resizing: eleven slots (two objects, the
				// string, the same eight colour floats), bound to a separate Java overload by its
				// shorter descriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (context);
				__args [2] = new JniArgumentValue (native_circleText);
				__args [3] = new JniArgumentValue (circleColorR);
				__args [4] = new JniArgumentValue (circleColorG);
				__args [5] = new JniArgumentValue (circleColorB);
				__args [6] = new JniArgumentValue (circleColorA);
				__args [7] = new JniArgumentValue (circleTextColorR);
				__args [8] = new JniArgumentValue (circleTextColorG);
				__args [9] = new JniArgumentValue (circleTextColorB);
				__args [10] = new JniArgumentValue (circleTextColorA);
				_members.StaticMethods.InvokeVoidMethod ("drawIcCircleText.(Landroid/graphics/Canvas;Landroid/content/Context;Ljava/lang/String;FFFFFFFF)V", __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_circleText);
				global::System.GC.KeepAlive (canvas);
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("drawStatsCanvas", "(Landroid/graphics/Canvas;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;FFFFFFFFF)V", "")]
		public static unsafe void DrawStatsCanvas (global::Android.Graphics.Canvas? canvas, global::Android.Graphics.RectF? targetFrame, global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior? resizing, float anim, float percOther, float percDouble, float percBogey, float percPar, float percBirdie, float percEagle, float animationRotationAngleFrom, float startAngle)
		{
			try {
				// Twelve slots: canvas, targetFrame and resizing, then nine floats in this order:
				// anim, the six perc values, animationRotationAngleFrom and startAngle, matching
				// FFFFFFFFF. No string is converted here, so the finally block only keeps the
				// three wrappers alive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [12];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (targetFrame);
				__args [2] = new JniArgumentValue (resizing);
				__args [3] = new JniArgumentValue (anim);
				__args [4] = new JniArgumentValue (percOther);
				__args [5] = new JniArgumentValue (percDouble);
				__args [6] = new JniArgumentValue (percBogey);
				__args [7] = new JniArgumentValue (percPar);
				__args [8] = new JniArgumentValue (percBirdie);
				__args [9] = new JniArgumentValue (percEagle);
				__args [10] = new JniArgumentValue (animationRotationAngleFrom);
				__args [11] = new JniArgumentValue (startAngle);
				_members.StaticMethods.InvokeVoidMethod ("drawStatsCanvas.(Landroid/graphics/Canvas;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;FFFFFFFFF)V", __args);
			} finally {
				global::System.GC.KeepAlive (canvas);
				global::System.GC.KeepAlive (targetFrame);
				global::System.GC.KeepAlive (resizing);
			}
		}

		[global::Android.Runtime.Register ("drawStatsCanvas", "(Landroid/graphics/Canvas;FFFFFFFFF)V", "")]
		public static unsafe void DrawStatsCanvas (global::Android.Graphics.Canvas? canvas, float anim, float percOther, float percDouble, float percBogey, float percPar, float percBirdie, float percEagle, float animationRotationAngleFrom, float startAngle)
		{
			try {
				// Shorter overload with canvas plus the same nine floats, ten slots; canvas is the
				// only wrapper that needs KeepAlive.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (anim);
				__args [2] = new JniArgumentValue (percOther);
				__args [3] = new JniArgumentValue (percDouble);
				__args [4] = new JniArgumentValue (percBogey);
				__args [5] = new JniArgumentValue (percPar);
				__args [6] = new JniArgumentValue (percBirdie);
				__args [7] = new JniArgumentValue (percEagle);
				__args [8] = new JniArgumentValue (animationRotationAngleFrom);
				__args [9] = new JniArgumentValue (startAngle);
				_members.StaticMethods.InvokeVoidMethod ("drawStatsCanvas.(Landroid/graphics/Canvas;FFFFFFFFF)V", __args);
			} finally {
				global::System.GC.KeepAlive (canvas);
			}
		}

		[global::Android.Runtime.Register ("drawStatsIndividualCanvas", "(Landroid/graphics/Canvas;Landroid/content/Context;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;IFFFFFZ)V", "")]
		public static unsafe void DrawStatsIndividualCanvas (global::Android.Graphics.Canvas? canvas, global::Android.Content.Context? context, global::Android.Graphics.RectF? targetFrame, global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior? resizing, int graphColor, float anim, float percIndividual, float animationRotationAngleFrom, float startAngle, float endAngle, bool percLabelVisible)
		{
			try {
				// Eleven slots with mixed primitive kinds. graphColor goes as a Java int (I), then
				// five floats (FFFFF), and percLabelVisible last as a Java boolean (Z). Moving the
				// int among the floats would no longer match IFFFFFZ.
				JniArgumentValue* __args = stackalloc JniArgumentValue [11];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (context);
				__args [2] = new JniArgumentValue (targetFrame);
				__args [3] = new JniArgumentValue (resizing);
				__args [4] = new JniArgumentValue (graphColor);
				__args [5] = new JniArgumentValue (anim);
				__args [6] = new JniArgumentValue (percIndividual);
				__args [7] = new JniArgumentValue (animationRotationAngleFrom);
				__args [8] = new JniArgumentValue (startAngle);
				__args [9] = new JniArgumentValue (endAngle);
				__args [10] = new JniArgumentValue (percLabelVisible);
				_members.StaticMethods.InvokeVoidMethod ("drawStatsIndividualCanvas.(Landroid/graphics/Canvas;Landroid/content/Context;Landroid/graphics/RectF;Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;IFFFFFZ)V", __args);
			} finally {
				global::System.GC.KeepAlive (canvas);
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (targetFrame);
				global::System.GC.KeepAlive (resizing);
			}
		}

		[global::Android.Runtime.Register ("drawStatsIndividualCanvas", "(Landroid/graphics/Canvas;Landroid/content/Context;IFFFFFZ)V", "")]
		public static unsafe void DrawStatsIndividualCanvas (global::Android.Graphics.Canvas? canvas, global::Android.Content.Context? context, int graphColor, float anim, float percIndividual, float animationRotationAngleFrom, float startAngle, float endAngle, bool percLabelVisible)
		{
			try {
				// Same mixed sequence without targetFrame and resizing: two objects, then I, five
				// F and Z, nine slots in all.
				JniArgumentValue* __args = stackalloc JniArgumentValue [9];
				__args [0] = new JniArgumentValue (canvas);
				__args [1] = new JniArgumentValue (context);
				__args [2] = new JniArgumentValue (graphColor);
				__args [3] = new JniArgumentValue (anim);
				__args [4] = new JniArgumentValue (percIndividual);
				__args [5] = new JniArgumentValue (animationRotationAngleFrom);
				__args [6] = new JniArgumentValue (startAngle);
				__args [7] = new JniArgumentValue (endAngle);
				__args [8] = new JniArgumentValue (percLabelVisible);
				_members.StaticMethods.InvokeVoidMethod ("drawStatsIndividualCanvas.(Landroid/graphics/Canvas;Landroid/content/Context;IFFFFFZ)V", __args);
			} finally {
				global::System.GC.KeepAlive (canvas);
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("imageOfIcCircleText", "(Landroid/content/Context;Ljava/lang/String;FFFFFFFF)Landroid/graphics/Bitmap;", "")]
		public static unsafe global::Android.Graphics.Bitmap? ImageOfIcCircleText (global::Android.Content.Context? context, string circleText, float circleColorR, float circleColorG, float circleColorB, float circleColorA, float circleTextColorR, float circleTextColorG, float circleTextColorB, float circleTextColorA)
		{
			var native_circleText = JNIEnv.NewString (circleText);
			try {
				// Ten slots: context, the Java string and the eight colour floats; unlike
				// DrawIcCircleText no canvas is passed, and a Bitmap comes back.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (context);
				__args [1] = new JniArgumentValue (native_circleText);
				__args [2] = new JniArgumentValue (circleColorR);
				__args [3] = new JniArgumentValue (circleColorG);
				__args [4] = new JniArgumentValue (circleColorB);
				__args [5] = new JniArgumentValue (circleColorA);
				__args [6] = new JniArgumentValue (circleTextColorR);
				__args [7] = new JniArgumentValue (circleTextColorG);
				__args [8] = new JniArgumentValue (circleTextColorB);
				__args [9] = new JniArgumentValue (circleTextColorA);
				// Returns a local reference to the Java Bitmap. GetObject wraps it with
				// TransferLocalRef, so the wrapper owns that reference and callers never delete
				// it. The return expression is evaluated before the finally block runs, so the
				// string is freed only after the Bitmap has been wrapped.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("imageOfIcCircleText.(Landroid/content/Context;Ljava/lang/String;FFFFFFFF)Landroid/graphics/Bitmap;", __args);
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_circleText);
				global::System.GC.KeepAlive (context);
			}
		}

		[global::Android.Runtime.Register ("resizingBehaviorApply", "(Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;Landroid/graphics/RectF;Landroid/graphics/RectF;Landroid/graphics/RectF;)V", "")]
		public static unsafe void ResizingBehaviorApply (global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior? behavior, global::Android.Graphics.RectF? rect, global::Android.Graphics.RectF? target, global::Android.Graphics.RectF? result)
		{
			try {
				// Four object references and no primitives, so all four are kept alive in the
				// finally block; nothing is returned to the managed side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (behavior);
				__args [1] = new JniArgumentValue (rect);
				__args [2] = new JniArgumentValue (target);
				__args [3] = new JniArgumentValue (result);
				_members.StaticMethods.InvokeVoidMethod ("resizingBehaviorApply.(Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;Landroid/graphics/RectF;Landroid/graphics/RectF;Landroid/graphics/RectF;)V", __args);
			} finally {
				global::System.GC.KeepAlive (behavior);
				global::System.GC.KeepAlive (rect);
				global::System.GC.KeepAlive (target);
				global::System.GC.KeepAlive (result);
			}
		}

		/// <summary>
		/// The single table every member above uses for the class handle, construction and
		/// static-method lookup. Renaming the Java class means changing this string and every
		/// Register attribute together.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/cylera/amazingviews/AmazingScoreChart", typeof (AmazingScoreChart));

		/// <summary>
		/// Wraps a Java enum nested in the chart class; `$` in the JNI name marks the nesting. The
		/// class is sealed and its constructor internal, so instances come only from the Java side
		/// through the properties, ValueOf or Values.
		/// </summary>
		[global::Android.Runtime.Register ("com/cylera/amazingviews/AmazingScoreChart$ResizingBehavior", DoNotGenerateAcw=true)]
		public sealed class ResizingBehavior : global::Java.Lang.Enum {
			internal new static nint class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[Register ("AspectFill")]
			public static global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior AspectFill {
				get {
					// Each constant is read as a Java static field identified by its name plus the
					// enum's type descriptor. Every property access repeats the JNI lookup and
					// wraps a new local reference, so callers that use a constant often may keep
					// it in a variable.
					const string __id = "AspectFill.Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			[Register ("AspectFit")]
			public static global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior AspectFit {
				get {
					// Same lookup as AspectFill, for the AspectFit field.
					const string __id = "AspectFit.Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			[Register ("Center")]
			public static global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior Center {
				get {
					// Same lookup, for the Center field.
					const string __id = "Center.Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			[Register ("Stretch")]
			public static global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior Stretch {
				get {
					// Same lookup, for the Stretch field.
					const string __id = "Stretch.Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;";
					try {
						var __rm = _members.StaticFields.GetObjectValue (__id);
						return global::Java.Lang.Object.GetObject<global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
					} finally {
					}
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				// Points base-class dispatch at the enum's own table, not the outer class's.
				get {
					return _members;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override nint ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Internal, so only code in this assembly can wrap an existing Java enum object; it is
			/// not used to create new constants.
			/// </summary>
			internal ResizingBehavior (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			[Register ("valueOf", "(Ljava/lang/String;)Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;", "")]
			public static unsafe global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior ValueOf (string name)
			{
				// The name travels as a Java string local reference and is deleted afterwards.
				// Java's enum valueOf needs an exact constant name such as "Center" and throws for
				// any other.
				var native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;", __args);
					return global::Java.Lang.Object.GetObject<global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			[Register ("values", "()[Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;", "")]
			public static unsafe global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior[] Values ()
			{
				try {
					// JNIEnv.GetArray takes over the Java array's local reference and builds a
					// managed array whose elements are wrapped as ResizingBehavior, the element
					// type passed in.
					var __rm = _members.StaticMethods.InvokeObjectMethod ("values.()[Lcom/cylera/amazingviews/AmazingScoreChart$ResizingBehavior;", null);
					return (global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Cylera.Amazingviews.AmazingScoreChart.ResizingBehavior));
				} finally {
				}
			}

			/// <summary>
			/// The nested enum's own table, keyed by its `$` name and separate from the outer
			/// class's.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/cylera/amazingviews/AmazingScoreChart$ResizingBehavior", typeof (ResizingBehavior));
		}
	}
}
