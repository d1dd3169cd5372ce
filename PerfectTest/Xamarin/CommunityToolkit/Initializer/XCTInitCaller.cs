/*
 * Wraps the Xamarin Community Toolkit's Init call in a callable instance method.
 */
using Xamarin.CommunityToolkit.Helpers;

namespace Xamarin.CommunityToolkit.Initializer;

internal sealed class XCTInitCaller
{
	public void CallInit() => XCT.Init();
}
