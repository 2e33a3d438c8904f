/*
 * Wraps a native observer and connects it as a director, so native code can call back into C#
 * overrides of retain, release, dispose and handleNotification. At construction,
 * SwigDirectorConnect uses reflection to find which of these a subclass overrides. It hands the
 * native side a delegate only for those. handleNotification can also be called from C#, and then
 * routes to the native implementation.
 */
using System;
using System.Runtime.InteropServices;

namespace NORSANEX
{
	public class Observer : BasicObject {
		
		private HandleRef swigCPtr;
		
		internal Observer(IntPtr cPtr, bool cMemoryOwn) : base(NORSANEXToolKitPINVOKE.Observer_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}
		
		internal static HandleRef getCPtr(Observer obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		~Observer() {
			Dispose();
		}
		
		public override void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NORSANEXToolKitPINVOKE.delete_Observer(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		public Observer() : this(NORSANEXToolKitPINVOKE.new_Observer(), true) {
			SwigDirectorConnect();
		}

		public virtual void handleNotification(Notification notification) {
			// When a subclass overrides this method, the explicit entry point runs the native base
			// version directly instead of dispatching back through the director into the override.
			if (SwigDerivedClassHasMethod("handleNotification", swigMethodTypes3)) NORSANEXToolKitPINVOKE.Observer_handleNotificationSwigExplicitObserver(swigCPtr, Notification.getCPtr(notification)); else NORSANEXToolKitPINVOKE.Observer_handleNotification(swigCPtr, Notification.getCPtr(notification));
			if (NORSANEXToolKitPINVOKE.SWIGPendingException.Pending) throw NORSANEXToolKitPINVOKE.SWIGPendingException.Retrieve();
		}

		public delegate void SwigDelegateObserver_0();
		public delegate void SwigDelegateObserver_1();
		public delegate void SwigDelegateObserver_2();
		public delegate void SwigDelegateObserver_3(IntPtr notification);
		
		/// <summary>
		/// Held in fields so the delegates passed to native code stay reachable and are not
		/// collected while native code may still call them.
		/// </summary>
		private SwigDelegateObserver_0 swigDelegate0;
		private SwigDelegateObserver_1 swigDelegate1;
		private SwigDelegateObserver_2 swigDelegate2;
		private SwigDelegateObserver_3 swigDelegate3;
		
		private void SwigDirectorConnect() {
			if (SwigDerivedClassHasMethod("retain", swigMethodTypes0))
				swigDelegate0 = new SwigDelegateObserver_0(SwigDirectorretain);
			if (SwigDerivedClassHasMethod("release", swigMethodTypes1))
				swigDelegate1 = new SwigDelegateObserver_1(SwigDirectorrelease);
			if (SwigDerivedClassHasMethod("dispose", swigMethodTypes2))
				swigDelegate2 = new SwigDelegateObserver_2(SwigDirectordispose);
			if (SwigDerivedClassHasMethod("handleNotification", swigMethodTypes3))
				swigDelegate3 = new SwigDelegateObserver_3(SwigDirectorhandleNotification);
			// Methods that are not overridden leave their delegate null.
			NORSANEXToolKitPINVOKE.Observer_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
		}
		
		private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
			// Matches by name and exact parameter types across public and non-public instance
			// methods. A declaring type below Observer means a subclass defined the method.
			System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
			bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(Observer));
			return hasDerivedMethod;
		}

		private void SwigDirectorretain() {
			retain();
		}
		
		private void SwigDirectorrelease() {
			release();
		}
		
		private void SwigDirectordispose() {
			dispose();
		}
		
		private void SwigDirectorhandleNotification(IntPtr notification) {
			// Wrapped without ownership, so the native notification is not deleted when this
			// wrapper is disposed.
			handleNotification(new Notification(notification, false));
		}

		private static Type[] swigMethodTypes0 = new Type[] {  };
		private static Type[] swigMethodTypes1 = new Type[] {  };
		private static Type[] swigMethodTypes2 = new Type[] {  };
		private static Type[] swigMethodTypes3 = new Type[] { typeof(NORSANEX.Notification) };
	}
}
