// Stand-in for the SimpleJSON library: GameManager.PriceAndChunkNumbers.cs names the namespace and calls nothing in it.
// A namespace exists for other assemblies only through a type, hence the one empty class.
namespace SimpleJSON
{
	internal static class Present
	{
	}
}
