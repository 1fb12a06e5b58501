// Stand-in for the community "Messenger" script, written from its callers: named messages with 0 to 2
// arguments. A broadcast with no listener does nothing; Cleanup drops every message not marked permanent.
using System;
using System.Collections.Generic;

public delegate void Callback();
public delegate void Callback<T>(T arg1);
public delegate void Callback<T, U>(T arg1, U arg2);

public static class Messenger
{
	internal static readonly Dictionary<string, Delegate> eventTable = new Dictionary<string, Delegate>();
	internal static readonly List<string> permanentMessages = new List<string>();

	public static void MarkAsPermanent(string eventType)
	{
		if (!permanentMessages.Contains(eventType))
			permanentMessages.Add(eventType);
	}

	public static void Cleanup()
	{
		foreach (string eventType in new List<string>(eventTable.Keys))
			if (!permanentMessages.Contains(eventType))
				eventTable.Remove(eventType);
	}

	static void Add(string eventType, Delegate handler)
	{
		eventTable.TryGetValue(eventType, out Delegate existing);
		// Combine throws ArgumentException if the handler's signature differs from the listeners
		// already added; the community Messenger throws its own ListenerException there.
		eventTable[eventType] = Delegate.Combine(existing, handler);
	}

	static void Remove(string eventType, Delegate handler)
	{
		// A message with no listeners is skipped quietly; the community Messenger throws a
		// ListenerException here.
		if (!eventTable.TryGetValue(eventType, out Delegate existing))
			return;
		Delegate rest = Delegate.Remove(existing, handler);
		if (rest == null)
			eventTable.Remove(eventType);
		else
			eventTable[eventType] = rest;
	}

	static T Listeners<T>(string eventType) where T : Delegate
	{
		if (!eventTable.TryGetValue(eventType, out Delegate d))
			return null;
		T typed = d as T;
		if (typed == null)
			throw new InvalidOperationException("Broadcasting message \"" + eventType + "\" with a signature its listeners don't have");
		return typed;
	}

	public static void AddListener(string eventType, Callback handler) { Add(eventType, handler); }
	public static void AddListener<T>(string eventType, Callback<T> handler) { Add(eventType, handler); }
	public static void AddListener<T, U>(string eventType, Callback<T, U> handler) { Add(eventType, handler); }

	public static void RemoveListener(string eventType, Callback handler) { Remove(eventType, handler); }
	public static void RemoveListener<T>(string eventType, Callback<T> handler) { Remove(eventType, handler); }
	public static void RemoveListener<T, U>(string eventType, Callback<T, U> handler) { Remove(eventType, handler); }

	public static void Broadcast(string eventType) { Listeners<Callback>(eventType)?.Invoke(); }
	public static void Broadcast<T>(string eventType, T arg1) { Listeners<Callback<T>>(eventType)?.Invoke(arg1); }
	public static void Broadcast<T, U>(string eventType, T arg1, U arg2) { Listeners<Callback<T, U>>(eventType)?.Invoke(arg1, arg2); }
}
