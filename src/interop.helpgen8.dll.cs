/*
 * Bridges events raised by two COM objects to .NET delegates and declares the COM classes the rest
 * of the program creates or calls. Each event provider wraps an object that exposes connection
 * points. Adding a handler finds the connection point on first use, creates a sink helper,
 * registers it with Advise and keeps it in a list. Removing a handler unregisters the matching
 * sink by its cookie and drops the connection point once the last sink goes. When the COM object
 * fires its callback it calls the sink helper, which forwards the by-reference text and the data
 * to the stored delegate, while the declared classes have no managed bodies and are dispatched by
 * the runtime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Collections;
using System.Reflection;
using Extensibility;

namespace helpgen8
{
	/// <summary>
	/// Receives the server's callback as the COM-visible sink object. Each instance serves exactly
	/// one added handler, and the type is hidden from the type library.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __CHelpGenServer_SinkHelper : __CHelpGenServer
	{
		/// <summary>
		/// Handler this sink forwards to; the provider sets it only after Advise returns.
		/// </summary>
		public __CHelpGenServer_HelpGenClientCallBackEventHandler m_HelpGenClientCallBackDelegate;

		/// <summary>
		/// Cookie returned by Advise, which Unadvise needs to detach this sink; it stays 0 until
		/// registration succeeds.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Forwards by reference so a change the handler makes to text flows back to the COM
		/// caller. The null check drops any callback that reaches the sink between Advise and the
		/// delegate being assigned.
		/// </summary>
		public void HelpGenClientCallBack(ref string text, string data)
		{
			if (this.m_HelpGenClientCallBackDelegate != null)
			{
				this.m_HelpGenClientCallBackDelegate(ref text, data);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the provider, creates sinks.
		/// </summary>
		internal __CHelpGenServer_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_HelpGenClientCallBackDelegate = null;
		}
	}

	internal sealed partial class __CHelpGenServer_EventProvider : __CHelpGenServer_Event, System.IDisposable
	{
		/// <summary>
		/// Source object cast in the constructor; only Init uses it, to look up the connection
		/// point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		/// <summary>
		/// Holds one sink per added handler, in add order. It is null before the first add and
		/// again after the last remove.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Null doubles as the not-yet-initialized flag that makes add call Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point for the event interface identified by the byte array and
		/// starts an empty sink list. Runs on the first add, and again on the first add after a
		/// full removal.
		/// </summary>
		private void Init()
		{
			System.Guid interfaceId = new System.Guid(new byte[]
			{
				110,
				149,
				189,
				73,
				134,
				249,
				178,
				74,
				170,
				239,
				121,
				159,
				52,
				210,
				151,
				19
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Runs under a lock on the provider itself, so adds and removes on different threads do
		/// not interleave their list and connection point changes. Adding the same handler twice
		/// creates two sinks with two cookies, so that handler runs twice per event.
		/// </summary>
		public void add_HelpGenClientCallBack(__CHelpGenServer_HelpGenClientCallBackEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__CHelpGenServer_SinkHelper sinkHelper = new __CHelpGenServer_SinkHelper();
				int dwCookie;
				// If Advise throws, the finally still releases the lock and the sink is never
				// stored, so the list holds only registered sinks.
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_HelpGenClientCallBackDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Detaches only the first sink whose delegate equals the handler, so one call undoes one
		/// add. An unknown handler, or a call before any add, changes nothing. Delegate equality
		/// compares target and method, so a new delegate built from the same method and object
		/// still matches.
		/// </summary>
		public void remove_HelpGenClientCallBack(__CHelpGenServer_HelpGenClientCallBackEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// count is read once before the loop; it stays usable because the loop breaks
					// right after the single removal.
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						__CHelpGenServer_SinkHelper sinkHelper = (__CHelpGenServer_SinkHelper)this.m_aEventSinkHelpers[index];
						if (sinkHelper.m_HelpGenClientCallBackDelegate != null && sinkHelper.m_HelpGenClientCallBackDelegate.Equals(handler))
						{
							// Taken out of the list before Unadvise, so the sink is gone from the
							// list even if Unadvise throws.
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							// count is the size before removal, so 1 means the list is now empty.
							// Example: with two handlers added, removing one sees count 2 and
							// keeps the connection point. Removing the other sees count 1,
							// releases the connection point and nulls both fields, so the next add
							// runs Init again.
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Throws InvalidCastException here, at construction, if container does not implement
		/// IConnectionPointContainer.
		/// </summary>
		public __CHelpGenServer_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Hands teardown to UnadviseAll, then suppresses finalization because disposal has already
		/// run.
		/// </summary>
		public void Dispose()
		{
			this.UnadviseAll();
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Popup-menu counterpart of the server sink: it forwards the callback the same way to one
	/// stored delegate of the popup-menu handler type.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class __CHelpGenPopupMenu_SinkHelper : __CHelpGenPopupMenu
	{
		public __CHelpGenPopupMenu_HelpGenClientCallBackEventHandler m_HelpGenClientCallBackDelegate;

		public int m_dwCookie;

		public void HelpGenClientCallBack(ref string text, string data)
		{
			if (this.m_HelpGenClientCallBackDelegate != null)
			{
				this.m_HelpGenClientCallBackDelegate(ref text, data);
			}
		}

		internal __CHelpGenPopupMenu_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_HelpGenClientCallBackDelegate = null;
		}
	}

	internal sealed partial class __CHelpGenPopupMenu_EventProvider : __CHelpGenPopupMenu_Event, System.IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Same lazy lookup as the server provider's Init, but for the popup-menu event interface
		/// identified by this byte array.
		/// </summary>
		private void Init()
		{
			System.Guid interfaceId = new System.Guid(new byte[]
			{
				171,
				155,
				33,
				163,
				168,
				5,
				136,
				76,
				165,
				157,
				184,
				255,
				73,
				59,
				197,
				190
			});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref interfaceId, out this.m_ConnectionPoint);
			this.m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Same add logic as the server provider: lock on this, lazy Init, and one new sink per
		/// handler, registered before it is stored.
		/// </summary>
		public void add_HelpGenClientCallBack(__CHelpGenPopupMenu_HelpGenClientCallBackEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_ConnectionPoint == null)
				{
					this.Init();
				}
				__CHelpGenPopupMenu_SinkHelper sinkHelper = new __CHelpGenPopupMenu_SinkHelper();
				int dwCookie;
				this.m_ConnectionPoint.Advise(sinkHelper, out dwCookie);
				sinkHelper.m_dwCookie = dwCookie;
				sinkHelper.m_HelpGenClientCallBackDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Same removal rule: the first equal delegate is detached, and the connection point is
		/// released when that sink was the last one.
		/// </summary>
		public void remove_HelpGenClientCallBack(__CHelpGenPopupMenu_HelpGenClientCallBackEventHandler handler)
		{
			System.Threading.Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					int count = this.m_aEventSinkHelpers.Count;
					for (int index = 0; index < count; index++)
					{
						__CHelpGenPopupMenu_SinkHelper sinkHelper = (__CHelpGenPopupMenu_SinkHelper)this.m_aEventSinkHelpers[index];
						if (sinkHelper.m_HelpGenClientCallBackDelegate != null && sinkHelper.m_HelpGenClientCallBackDelegate.Equals(handler))
						{
							this.m_aEventSinkHelpers.RemoveAt(index);
							this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
							if (count == 1)
							{
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public __CHelpGenPopupMenu_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}

		/// <summary>
		/// Same disposal order as the server provider.
		/// </summary>
		public void Dispose()
		{
			this.UnadviseAll();
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Creatable coclass for the popup menu. ComSourceInterfaces names its event interface as a
	/// null-separated list ending in a double null.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("FBAACA51-184D-466D-9499-1ADBAC7B55F6")]
	[ComSourceInterfaces("helpgen8.__CHelpGenPopupMenu\0\0")]
	public class CHelpGenPopupMenuClass : _CHelpGenPopupMenu, CHelpGenPopupMenu, __CHelpGenPopupMenu_Event
	{
		/// <summary>
		/// An extern member with InternalCall has no managed body; the runtime forwards the call to
		/// the COM object, and the DispId must match the identifier in the type library.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809347)]
		public virtual extern void NewProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809348)]
		public virtual extern void OpenProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809349)]
		public virtual extern void LicenseForm();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern void HelpTopics();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern void AboutForm();

		/// <summary>
		/// The application object is marshaled as IDispatch, so it must be COM-visible.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern int Connect8([In] [MarshalAs(UnmanagedType.IDispatch)] object robjApp);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		public virtual extern int Disconnect8();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern void SetFocusOnHelpEditorForm();

		/// <summary>
		/// Handlers for this event receive text by reference and can change the string the COM
		/// caller sees.
		/// </summary>
		public virtual extern event __CHelpGenPopupMenu_HelpGenClientCallBackEventHandler HelpGenClientCallBack;
	}

	/// <summary>
	/// Server coclass with the same event wiring as the popup menu; unlike the other coclasses
	/// here, it carries no TypeLibType flags.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("219E65C7-D5C7-4D65-AE18-9985BB5DB4E2")]
	[ComSourceInterfaces("helpgen8.__CHelpGenServer\0\0")]
	public class CHelpGenServerClass : _CHelpGenServer, CHelpGenServer, __CHelpGenServer_Event
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809350)]
		public virtual extern int Connect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809351)]
		public virtual extern int Disconnect();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809352)]
		public virtual extern int OpenNewProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809353)]
		public virtual extern int ReloadNewProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809354)]
		public virtual extern int OpenProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809355)]
		public virtual extern int ProcessWizardFormClosing();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern int OpenHelpOfActiveProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809357)]
		public virtual extern int OpenWebHelpOfActiveProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809358)]
		public virtual extern int OpenHelpProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809359)]
		public virtual extern int OpenHelpProjectIndex();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809360)]
		public virtual extern int OpenHelpFolder();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809361)]
		public virtual extern int RecompileHelpProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		public virtual extern int RegenerateHelpProject();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809363)]
		public virtual extern int MakeMSWordDocument();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809364)]
		public virtual extern int OpenLicenseForm();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809365)]
		public virtual extern int OpenHelpTopics();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809366)]
		public virtual extern int OpenHelpIndex();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809367)]
		public virtual extern int OpenHelpSearch();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809368)]
		public virtual extern int OpenAboutForm();

		/// <summary>
		/// The optional string parameters default to empty strings, so callers may pass only the
		/// object kind and name. The result comes back marshaled as a BSTR.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809370)]
		public virtual extern string GetComponentFileNameWithPrefix([In] int lngObjType, [In] [MarshalAs(UnmanagedType.BStr)] string vstrObjName, [In] [MarshalAs(UnmanagedType.BStr)] string vstrCtlName = "", [In] [MarshalAs(UnmanagedType.BStr)] string vstrPredefinedFileName = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		[DispId(1610809371)]
		public virtual extern string GetComponentFileName([In] [MarshalAs(UnmanagedType.BStr)] string vstrObjName, [In] [MarshalAs(UnmanagedType.BStr)] string vstrCtlName = "", [In] [MarshalAs(UnmanagedType.BStr)] string vstrPredefinedFileName = "");

		/// <summary>
		/// Width and height are passed as VARIANTs rather than typed integers; the form handle
		/// defaults to 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809372)]
		public virtual extern bool CaptureForm([In] [MarshalAs(UnmanagedType.BStr)] string vstrPicType, [In] [MarshalAs(UnmanagedType.BStr)] string vstrPicFullPath, [In] int vlngHostAppIdeMainWindowHwnd, [In] [MarshalAs(UnmanagedType.BStr)] string vstrWinCaption, [In] [MarshalAs(UnmanagedType.Struct)] object vvarWidth, [In] [MarshalAs(UnmanagedType.Struct)] object vvarHeight, [In] int vlngFormHwnd = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809373)]
		public virtual extern bool CaptureControl([In] [MarshalAs(UnmanagedType.BStr)] string vstrPicType, [In] [MarshalAs(UnmanagedType.BStr)] string vstrPicFullPath, [In] int vlngHostAppIdeMainWindowHwnd, [In] [MarshalAs(UnmanagedType.BStr)] string vstrWinCaption, [In] [MarshalAs(UnmanagedType.Struct)] object vvarLeft, [In] [MarshalAs(UnmanagedType.Struct)] object vvarTop, [In] [MarshalAs(UnmanagedType.Struct)] object vvarWidth, [In] [MarshalAs(UnmanagedType.Struct)] object vvarHeight, [In] int vlngFormHwnd = 0);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809374)]
		public virtual extern int GetWindowHwnd([In] int vlngHostAppMainWindowHwnd, [In] [MarshalAs(UnmanagedType.BStr)] string vstrComponentWindowCaption, [In] int vlngFormHwnd = 0);

		/// <summary>
		/// The three ref parameters are in/out: callers pass current values and read back whatever
		/// the COM object writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809376)]
		public virtual extern void GetNonClientMetrics([In] int vlngBorderStyle, [In] [Out] ref int rlngMax, [In] [Out] ref int rlngBorderWidth, [In] [Out] ref int rlngMenuHeight);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809377)]
		public virtual extern int TestThatHtmlWorkshopInstalled();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809380)]
		public virtual extern void SetFocusToHTMLEditor();

		/// <summary>
		/// Only ErrNum is required; the next six are marked optional, and showErrorInfoInNotepad
		/// defaults to false.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809386)]
		public virtual extern void RuntimeErrorMessage([In] int ErrNum, [In] [Optional] int ErrLine, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string ErrSource, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string ErrDescription, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string ExtraInfo, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Procedure, [In] [Optional] [MarshalAs(UnmanagedType.BStr)] string Module, [In] bool showErrorInfoInNotepad = false);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809388)]
		public virtual extern void WriteTraceLogMessage([In] [MarshalAs(UnmanagedType.BStr)] string vstrMessage);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809389)]
		public virtual extern void CloseFormsOnDisconnection();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809390)]
		public virtual extern int SetFocusOnHelpEditorForm();

		/// <summary>
		/// Handlers receive text by reference and can change the string returned to the COM caller.
		/// </summary>
		public virtual extern event __CHelpGenServer_HelpGenClientCallBackEventHandler HelpGenClientCallBack;
	}

	/// <summary>
	/// Proxy coclass flagged as an application object, creatable and with a predeclared instance.
	/// It exposes only connect and disconnect and declares no events.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("4E08AD34-A539-4A53-8E12-33CB8F245632")]
	[TypeLibType(TypeLibTypeFlags.FAppObject | TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FPreDeclId)]
	public class CHelpGenServerProxyClass : _CHelpGenServerProxy, CHelpGenServerProxy
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809345)]
		public virtual extern void Connect([In] [MarshalAs(UnmanagedType.IDispatch)] object mobjApp, [In] [MarshalAs(UnmanagedType.BStr)] string vstrProductName = "");

		/// <summary>
		/// Takes a disconnect mode from the Extensibility library and a by-reference array that the
		/// COM side may replace.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809346)]
		public virtual extern void Disconnect([In] ext_DisconnectMode RemoveMode, [In] [Out] ref Array custom);
	}

	/// <summary>
	/// Creatable source-item coclass whose two members are dispatched like the others.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[Guid("9ED561B6-D4BE-4DF9-9A2B-841AF79E5A6A")]
	public class CHelpPrjSourceItemClass : _CHelpPrjSourceItem, CHelpPrjSourceItem
	{
		/// <summary>
		/// vfParseDesignerClass defaults to false, so parsing the designer class happens only when
		/// callers ask for it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809356)]
		public virtual extern int Parse([In] [MarshalAs(UnmanagedType.BStr)] string vstrFileFullPath, [In] [MarshalAs(UnmanagedType.BStr)] string vstrProgrammingLanguage, [In] bool vfParseDesignerClass = false);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(1610809362)]
		public virtual extern void Terminate();
	}

	/// <summary>
	/// Creatable trace-log coclass with a single member.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("17BC60D9-A02F-4528-AA7C-4E4EE302667C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CTraceLogClass : _CTraceLog, CTraceLog
	{
		/// <summary>
		/// Returns a VARIANT marshaled as object; the error flag defaults to false, so plain calls
		/// log ordinary messages.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Struct)]
		[DispId(1610809367)]
		public virtual extern object addMessage([In] [MarshalAs(UnmanagedType.BStr)] string vstrTraceMessage, [In] bool vfIsErrMessage = false);
	}
}
