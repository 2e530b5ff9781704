/*
 * Holds one object ID, which ObjectMediator compares against to show selectors, and whether it is
 * set.
 */
namespace gartador.theritual.models
{
	public interface IClosestObjectModel
	{
		int ClosestObjectID { get; set; }
		bool HasClosestObject { get; }
	}
}
