using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Threading;
using UnityEngine;
using Ocean.Proto;
using Ocean.Proto.Serialize;

/**
 * - Provides the Realtime Connection/RTC instance via Instance.
 * - Provides connect, send etc. functions via itself.
 * - Dispatches messages to other gameobjects through a event
 * - Manages threading
 * - Controls the realtime connection lifecycle.
 */
//! Provides global access to threaded or non-threaded networking. Does initialization, dispatch,
//! updates and teardown.
public class RealtimeConnection : SingletonPersistentBehaviour<RealtimeConnection>, Trace.IListener {

	public RTC RTC {get; private set;}

	//! Whether is utilizing a separate thread for networking. Leave at default value unless you know
	//! what you are doing. It significantly improves performance on mobile devices.
	public static bool IsMultiThreaded = true;	// public for benchmark purposes

	//! Event which is raised when setting up the connection.
	public static event Action OnSetup;
	//! Event which is raised when tearing down the connection.
	public static event Action OnTeardown;

	public Frame MakeFrame(uint frame)
	{
		return Instance.RTC.MakeFrame(frame);
	}

	//! Send a message on the channel. If no channel is specified, will use the channel with the lowest
	//! value for its Ocean.Proto.Channel.Semantic enum. For acknowledgment feedback, please make use
	//! of <see cref="Ocean.Proto.Ping"/> messages.
	public static void Send<T>(T message, Ocean.Proto.Channel.Semantic channel = 0)
	{
		var con = Instance;
		// Without an instance the message is dropped silently.
		if(con == null)
			return;

		// In threaded mode the message is queued for the network thread rather than sent from the
		// caller's thread.
		if(con.RTC.IsMultiThreaded)
			con.RTC.Enqueue(message, channel);
		else
			con.RTC.Send(message, channel);
	}

	//! Inits the connection and tries to connect to the specified endpoint.
	public void Connect(uint session_id, byte[] client_secret, byte[] server_secret, System.Net.IPEndPoint iPEndPoint, bool sendHello = false)
	{
		RTC.BeginConnect(session_id, client_secret, server_secret, iPEndPoint, sendHello);
	}

	//! Callback for when a connection timeout occurs. Be sure your reconnection gives useful feedback
	//! to the user, and optimally offers an option to abort.
	public delegate void ConnectionTimeoutDelegate(bool hasReceivedUdpPackets);
	//! Delegate instance for the connection timeout functions.
	public event ConnectionTimeoutDelegate ConnectionTimeout;


	bool m_noTimeout;

	//! Toggle the time out behaviour. Set to true if debugging your connection - when turned off a
	//! keep alive message is sent regularly. Otherwise, after our soft time out our hard time out
	//! kicks in, usually making the app crash or rebooting the connection.
	public static void ToggleNoTimeout()
	{
		if (Instance != null)
			Instance.RTC.NoTimeout = Instance.m_noTimeout = !Instance.m_noTimeout;
	}

	//! Allocates and sets up the io events used in the networking thread.
	public void Awake()
	{
		// When AwakeBase returns false, no RTC, trace listener or OnSetup call is set up by this
		// instance.
		if(!AwakeBase())
			return;


		// The Unity debug listener is used only when networking stays on the main thread.
		Trace.Listener = IsMultiThreaded ? (Trace.IListener)this : new Trace.UnityDebugListener();

		RTC = new RTC(IsMultiThreaded);
		RTC.StateChanged += RTC_StateChanged;

		if(OnSetup != null)
			OnSetup();

		// The network thread starts only after the OnSetup handlers have run.
		StartCoroutine(Initialize());
	}

	//! Catch ConnectionTimeout event and raise any hard connection timeout events in a thread-safe fashion.
	void RTC_StateChanged(global::RTC rtc, global::RTC.ConnState from, global::RTC.ConnState to, global::RTC.ConnEvent cause)
	{
		if (to == global::RTC.ConnState.TimedOut)
			OnConnectionTimeout(from == global::RTC.ConnState.Established);
	}

	//! Signals a connection timeout.
	//! Does raising of the timeout event thread-safe.
	void OnConnectionTimeout(bool hasReceivedUdpPackets)
	{
		// delegate evaluation requires is not thread-safe; so add a trampoline
		// since handler will set a flag, work with atomic counters

		if (hasReceivedUdpPackets)
			Interlocked.Increment(ref m_connectionTimeoutEvents);
		else
			Interlocked.Increment(ref m_connectionFailedEvents);
	}

	//! Does all single instance teardown-stuff.
	protected override void OnDestroy ()
	{
		base.OnDestroy ();

		DebugMenu.Remove (this);

		// If we're destroyed, ensure that its dispatch thread can cleanly exit.
		if(m_networkThread != null)
		{
			// m_closing must be set before Join, or the loop never ends and Join blocks. It also
			// stops the finally block from reporting a timeout.
			m_closing = true;
			m_networkThread.Join();
		}

		if(OnTeardown != null)
			OnTeardown();
	}

	// indicates whether the update thread should exit. Set within the main thread or on TearDown.
	volatile bool m_closing = false;
	// non-null if networking thread is used. Constructed during Awake and joined during OnDestroy
	Thread m_networkThread;

	//! Does all single instance setup-stuff.
	IEnumerator Initialize()
	{
		if(RTC.IsMultiThreaded)
		{
			m_networkThread = new Thread(NetworkThread);
			m_networkThread.Start();
		}

		yield break;
	}

	//! Runs the main connection thread, maintaining connection states, dispatching messages.
	void NetworkThread()
	{
		try 
		{
			while (!m_closing)
			{
				RTC.Update ();
				// The 10 ms sleep caps the thread at about 100 updates per second.
				Thread.Sleep(10);
			}
		} 
		catch (Exception e) 
		{
			Trace.TraceError("NetworkThread: {0}: {1}\n{2}", e.GetType(), e.Message, e.StackTrace);
		} 
		finally 
		{
			// Reaching here without m_closing means an exception ended the loop, and that is
			// reported as a lost connection.
			if (!m_closing)
				OnConnectionTimeout(true);
		}
	}

	//! Adds a event handler for the specified message type.
	public static void AddListener<MessageType>(global::RTC.OnMessageDelegate<MessageType> listener)
	{
		if (Instance != null)
			Instance.RTC.AddListener (listener);
	}

	// overload of AddListener
	public static void AddListener<MessageType>(global::RTC.OnMessageFrameDelegate<MessageType> listener)
	{
		if (Instance != null)
			Instance.RTC.AddListener (listener);
	}
	//! Removes a event handler for the specified message type.
	public static void RemoveListener<MessageType>(global::RTC.OnMessageDelegate<MessageType> listener)
	{
		if(Instance != null)
			Instance.RTC.RemoveListener(listener);
	}

	//! Removes all event handlers where their .Target matches the specified target.
	public static void RemoveListenersForTarget(object target)
	{
		if (Instance != null)
			Instance.RTC.RemoveListenersForTarget (target);
	}

	// overload of RemoveListener
	public static void RemoveListener<MessageType>(global::RTC.OnMessageFrameDelegate<MessageType> listener)
	{
		if (Instance != null)
			Instance.RTC.RemoveListener (listener, typeof(MessageType));
	}	

	/// <summary>
	/// Gets the connection local clock value attached to the last processed frame.
	/// </summary>
	/// <remarks>
	/// This value is frame fixed except when accessed from a thread in the connection system.
	/// </remarks>
	public long FrameFixedConnectionLocalClock {
		get { return m_frameFixedNow; }
	}

	/// <summary>
	/// Returns the connection local time aligned with the last processed input frame.
	/// </summary>
	//! Returns the local worldclock, filtered and smoothed by RTT for the current frame.
	public Frame Frame => m_currentUpdateFrame;
	//! Whether are the message channels open for communication.
	public bool AreChannelsOpen => RTC.AreChannelsOpen;
	//! Whether has connection been established.
	public bool IsConnectionEstablished => RTC.State == global::RTC.ConnState.Established;

	Frame m_currentUpdateFrame;
	long m_frameFixedNow;

	//! Receives connection timeout event triggers in this thread and raises them in the main thread.
	long m_connectionTimeoutEvents;
	long m_connectionFailedEvents;

	//! UnityMonobehaviour update
	public void Update()
	{
		// The frame and clock are captured once per frame, so Frame and
		// FrameFixedConnectionLocalClock stay fixed while the frame runs.
		RTC.UpdateTime(out m_currentUpdateFrame, out m_frameFixedNow);

		// raise any timeout events that occured in this frame
		if(Interlocked.Exchange(ref m_connectionTimeoutEvents, 0) > 0 )
		{
			var e = ConnectionTimeout; if(e != null) e(true);
		}
		else if(Interlocked.Exchange(ref m_connectionFailedEvents, 0) > 0 )
		{
			var e = ConnectionTimeout; if(e != null) e(false);
		}

		// In threaded mode the network thread runs RTC.Update and this only dispatches; otherwise
		// both happen here.
		if (RTC.IsMultiThreaded)
			RTC.RunDispatch();
		else
			RTC.Update();
	}

	//! iOS unsuspend patch for the connection system. Most of the time exits the suspended state before
	//! the network thread is resumed, which often causes a hard timeout.
	public void OnApplicationPause(bool isAboutToPause)
	{
		// unsuspend-hack for iOS
		// the network thread will occasionally not awaken quickly enough to prevent a hard timeout
		// we detect that by querying the time appropriately

		if (isAboutToPause)
			Ralriro.Application.Suspend ();
		else {
			Ralriro.Application.Activate ();
			RTC.CheckTimeConsistency ();
		}
	}

	//! C++-eseque Suspend state handling
	public void OnApplicationFocus(bool gainingFocus)
	{
		if (!gainingFocus)
			return;

		// The status is refreshed first, so a timeout that happened in the background shows in
		// State.
		RTC.UpdateConnectionStatus ();

        if ( RTC.State == global::RTC.ConnState.TimedOut )
		{
			Debug.Log ("Connection timed out while in background, fast reboot.");
			AppController.Instance.RebootImmediate ();
		}
	}

	//! Serialize any protobuf-net message using the registered schemes.
	public void ProtobufSerialize<TMessage>(Stream stream, TMessage message)
	{
		Instance.RTC.ProtobufSerialize (stream, message);
	}

	//! Library-call to Trace.
	public void LogFormat(string fmt, params object[] args)
	{
	}

	//! Library-call to Trace.
	public void LogWarningFormat(string fmt, params object[] args)
	{
	}

	//! Library-call to Trace.
	public void LogErrorFormat(string fmt, params object[] args)
	{
	}

	//! Share session ID with debug menu
	public uint SessionID {
		get { return RTC.SessionID; }
	}
}
