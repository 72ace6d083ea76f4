/*
 * Declares the COM interop types of the helpgen8 server: dispatch source interfaces through which
 * the server calls the client back, delegates and event interfaces that present that callback as a
 * .NET event, the popup menu's default interface, and coclass interfaces that new turns into
 * coclass instances. Adding a handler to an _Event interface goes through the provider's explicit
 * event accessors, which forward to its add and remove methods. UnadviseAll drops every advised
 * sink at once and clears the provider's connection point under a lock on the provider.
 */
using System.Runtime.InteropServices;

namespace helpgen8
{
	/// <summary>
	/// Source interface of CHelpGenServerClass. Its IID is the one that the event provider's Init
	/// asks the connection point container for.
	/// </summary>
	[ComImport]
	[Guid("49BD956E-F986-4AB2-AAEF-799F34D29713")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
	public interface __CHelpGenServer
	{
		[DispId(1)]
		void HelpGenClientCallBack([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string text, [In] [MarshalAs(UnmanagedType.BStr)] string data);
	}

	[ComImport]
	[Guid("A3219BAB-05A8-4C88-A59D-B8FF493BC5BE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible)]
	public interface __CHelpGenPopupMenu
	{
		[DispId(1)]
		void HelpGenClientCallBack([In] [Out] [MarshalAs(UnmanagedType.BStr)] ref string text, [In] [MarshalAs(UnmanagedType.BStr)] string data);
	}

	/// <summary>
	/// Their signature matches HelpGenClientCallBack, and ref string is what carries a handler's
	/// assignment back to the server.
	/// </summary>
	public delegate void __CHelpGenServer_HelpGenClientCallBackEventHandler(ref string text, string data);

	public delegate void __CHelpGenPopupMenu_HelpGenClientCallBackEventHandler(ref string text, string data);

	/// <summary>
	/// EventProvider in this attribute is the type that ComEvents.Of creates for the COM object;
	/// the first type is the source interface it advises on.
	/// </summary>
	[ComEventInterface(typeof(__CHelpGenServer), typeof(__CHelpGenServer_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __CHelpGenServer_Event
	{
		event __CHelpGenServer_HelpGenClientCallBackEventHandler HelpGenClientCallBack;
	}

	[ComEventInterface(typeof(__CHelpGenPopupMenu), typeof(__CHelpGenPopupMenu_EventProvider))]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public interface __CHelpGenPopupMenu_Event
	{
		event __CHelpGenPopupMenu_HelpGenClientCallBackEventHandler HelpGenClientCallBack;
	}

	internal sealed partial class __CHelpGenServer_EventProvider
	{
		/// <summary>
		/// Implemented explicitly, so += and -= through __CHelpGenServer_Event reach
		/// add_HelpGenClientCallBack and remove_HelpGenClientCallBack of this provider.
		/// </summary>
		event __CHelpGenServer_HelpGenClientCallBackEventHandler __CHelpGenServer_Event.HelpGenClientCallBack
		{
			add
			{
				this.add_HelpGenClientCallBack(value);
			}
			remove
			{
				this.remove_HelpGenClientCallBack(value);
			}
		}

		/// <summary>
		/// Unadvises every sink still held and releases the connection point, as removing the last
		/// sink does, so that a later add calls Init again.
		/// </summary>
		public void UnadviseAll()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				// With no connection point held there is nothing to unadvise, so a second call, or
				// a call before any add, does nothing.
				if (this.m_ConnectionPoint != null)
				{
					// Sinks are unadvised one cookie at a time in list order; if an Unadvise
					// throws, the finally still releases the lock, but the connection point and
					// the list stay set.
					foreach (__CHelpGenServer_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	internal sealed partial class __CHelpGenPopupMenu_EventProvider
	{
		event __CHelpGenPopupMenu_HelpGenClientCallBackEventHandler __CHelpGenPopupMenu_Event.HelpGenClientCallBack
		{
			add
			{
				this.add_HelpGenClientCallBack(value);
			}
			remove
			{
				this.remove_HelpGenClientCallBack(value);
			}
		}

		/// <summary>
		/// Same steps as UnadviseAll of the server provider, for the popup menu's sinks.
		/// </summary>
		public void UnadviseAll()
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint != null)
				{
					foreach (__CHelpGenPopupMenu_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
					{
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(this.m_ConnectionPoint);
					this.m_ConnectionPoint = null;
					this.m_aEventSinkHelpers = null;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
	}

	/// <summary>
	/// Default interface of CHelpGenPopupMenuClass, with the same binding rules as _CHelpGenServer.
	/// </summary>
	[ComImport]
	[Guid("C904B706-C66D-46C4-A7DB-850FBF118B35")]
	[TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface _CHelpGenPopupMenu
	{
		[DispId(1610809347)]
		void NewProject();

		[DispId(1610809348)]
		void OpenProject();

		[DispId(1610809349)]
		void LicenseForm();

		[DispId(1610809350)]
		void HelpTopics();

		[DispId(1610809351)]
		void AboutForm();

		/// <summary>
		/// robjApp is marshaled as IDispatch, so the object passed must expose one, as the
		/// COM-visible Host does.
		/// </summary>
		[DispId(1610809352)]
		int Connect8([In] [MarshalAs(UnmanagedType.IDispatch)] object robjApp);

		[DispId(1610809353)]
		int Disconnect8();

		[DispId(1610809354)]
		void SetFocusOnHelpEditorForm();
	}

	/// <summary>
	/// The coclass interfaces: each has its default interface's IID, and new on it creates the
	/// coclass named by CoClass.
	/// </summary>
	[ComImport]
	[Guid("C9F81272-D0FC-40C1-9D98-A65E34402DCE")]
	[CoClass(typeof(CHelpGenServerClass))]
	public interface CHelpGenServer : _CHelpGenServer, __CHelpGenServer_Event
	{
	}

	[ComImport]
	[Guid("C904B706-C66D-46C4-A7DB-850FBF118B35")]
	[CoClass(typeof(CHelpGenPopupMenuClass))]
	public interface CHelpGenPopupMenu : _CHelpGenPopupMenu, __CHelpGenPopupMenu_Event
	{
	}

	/// <summary>
	/// CHelpGenServerProxy, CHelpPrjSourceItem and CTraceLog add no event interface, so they raise
	/// no events through a provider.
	/// </summary>
	[ComImport]
	[Guid("638EE930-ED89-4DB0-806C-62319BD528CE")]
	[CoClass(typeof(CHelpGenServerProxyClass))]
	public interface CHelpGenServerProxy : _CHelpGenServerProxy
	{
	}

	[ComImport]
	[Guid("BFD6219F-E6C6-46E7-9746-5E54D97791C7")]
	[CoClass(typeof(CHelpPrjSourceItemClass))]
	public interface CHelpPrjSourceItem : _CHelpPrjSourceItem
	{
	}

	[ComImport]
	[Guid("B353B2D7-217C-448E-93DB-4F2BE4254EA5")]
	[CoClass(typeof(CTraceLogClass))]
	public interface CTraceLog : _CTraceLog
	{
	}
}
