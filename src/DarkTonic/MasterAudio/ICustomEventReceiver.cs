/*
 * Contract for a component that receives named custom events carrying a world-space origin point,
 * registers and unregisters itself, and lists its AudioEventGroup entries.
 */
using DarkTonic.MasterAudio;
using UnityEngine;

namespace DarkTonic.MasterAudio
{
	public interface ICustomEventReceiver
	{
		void CheckForIllegalCustomEvents();
		void ReceiveEvent(string customEventName, Vector3 originPoint);
		bool SubscribesToEvent(string customEventName);
		void RegisterReceiver();
		void UnregisterReceiver();
        System.Collections.Generic.IList<AudioEventGroup> GetAllEvents();
    }
}
