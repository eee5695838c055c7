// Stand-in for XInputDotNet's namespace (Xbox pad input): src imports XInputDotNetPure but calls
// nothing in it, so it only needs to exist; this one internal type makes it exist.
namespace XInputDotNetPure
{
	internal static class XInputDotNetPureNamespace
	{
	}
}
