// Stand-in for the iOS Goodies plugin: GameManager.PriceAndChunkNumbers.cs names the namespace and calls nothing in it.
// A namespace exists for other assemblies only through a type, hence the one empty class.
namespace DeadMosquito.IosGoodies
{
	internal static class Present
	{
	}
}
