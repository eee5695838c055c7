// Stand-in for the Spine runtime's namespace (2D skeletal animation): src imports Spine but calls
// nothing in it, so it only needs to exist; this one internal type makes it exist.
namespace Spine
{
	internal static class SpineNamespace
	{
	}
}
