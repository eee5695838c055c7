/*
 * Contract for a component that receives named custom events with a world-space origin and can
 * register and unregister itself.
 */
using UnityEngine;

public interface ICgkEventReceiver
{
    void CheckForIllegalCustomEvents();
    void ReceiveEvent( string customEventName, Vector3 eventOrigin );
    bool SubscribesToEvent( string customEventName );
    void RegisterReceiver();
    void UnregisterReceiver();
}
