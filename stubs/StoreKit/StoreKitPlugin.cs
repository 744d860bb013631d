// Stand-in for the iOS StoreKit plugin's loading: maps DllImport("__Internal") to the small C library in
// stubs/StoreKit and hands it UnitySendMessage. Not a Unity class; host/ connects it when it builds a scene.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using UnityEngine;

namespace StandIn
{
	public static class StoreKitPlugin
	{
		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate void SendMessageFn(IntPtr objectName, IntPtr method, IntPtr message);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate void ConnectFn(IntPtr send);

		[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
		delegate void AnswerFn(int paid);

		static readonly SendMessageFn send = UnitySendMessage;
		static IntPtr library;
		static Assembly connected;

		static void UnitySendMessage(IntPtr objectName, IntPtr method, IntPtr message)
		{
			GameObject go = GameObject.Find(Marshal.PtrToStringUTF8(objectName));
			if (go != null)
				go.SendMessage(Marshal.PtrToStringUTF8(method), Marshal.PtrToStringUTF8(message));
		}

		/// <summary>Resolves the "__Internal" imports of the given assembly to the stand-in library.</summary>
		public static void Connect(Assembly scripts)
		{
			if (connected != null)
				return;
			connected = scripts;
			library = NativeLibrary.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "libstorekit.so"));
			NativeLibrary.SetDllImportResolver(scripts, (name, assembly, path) => name == "__Internal" ? library : IntPtr.Zero);
			Marshal.GetDelegateForFunctionPointer<ConnectFn>(NativeLibrary.GetExport(library, "_storekit_connect"))
				.Invoke(Marshal.GetFunctionPointerForDelegate(send));
		}

		/// <summary>For a test's own call only: makes the store answer paid (true) or unpaid (false).</summary>
		public static void AnswerPaid(bool paid)
		{
			Marshal.GetDelegateForFunctionPointer<AnswerFn>(NativeLibrary.GetExport(library, "_storekit_answer_paid")).Invoke(paid ? 1 : 0);
		}
	}
}
