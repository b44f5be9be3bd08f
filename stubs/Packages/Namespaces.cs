// Stand-ins for the ad SDK's namespaces (Fyber, Fyber.Unity) and the tween library's (DG.Tweening):
// src/ only imports them, and a namespace from another assembly is seen only with a type in it.
namespace Fyber.Unity
{
	internal class Placeholder
	{
	}
}

namespace DG.Tweening
{
	internal class Placeholder
	{
	}
}
