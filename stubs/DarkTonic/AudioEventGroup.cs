// Stand-in for Dark Tonic's AudioEventGroup (a group of custom audio events): only the type, which
// src's ICustomEventReceiver names.
namespace DarkTonic.MasterAudio
{
	public class AudioEventGroup
	{
	}
}
