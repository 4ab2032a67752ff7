/*
 * Routes events to handlers by name: AddListener chains each handler onto the multicast delegate
 * stored for that name, and Broadcast runs the whole chain, or does nothing for a name with no
 * listeners.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按事件名广播给游戏脚本
/// </summary>
public static class Messenger
{
    static Dictionary<string, Action> eventTable = new Dictionary<string, Action>();

    public static void AddListener(string eventType, Action handler)
    {
        Action handlers;
        eventTable.TryGetValue(eventType, out handlers);
        eventTable[eventType] = handlers + handler;
    }

    public static void Broadcast(string eventType)
    {
        Action handlers;
        if (eventTable.TryGetValue(eventType, out handlers))
        {
            handlers();
        }
    }
}
