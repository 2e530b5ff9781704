/*
 * Hands out object IDs; ObjectMediator asks it for views with AutoAssignID.
 */
namespace gartador.theritual.models
{
	public interface IObjectIDModel
	{
		int GetNextID ();
	}
}
