/*
 * The kinds of item; Scene gives the bush's berries the Berry kind.
 */
namespace gartador.theritual.types
{
	public enum ItemTypes
	{
		Stick,
		Bone,
		Flower,
		Berry,
		Rock
	}
}
