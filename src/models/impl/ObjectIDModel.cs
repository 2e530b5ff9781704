namespace gartador.theritual.models.impl
{
	/// <summary>
	/// Basic model to store an objectID.
	/// </summary>
	public class ObjectIDModel : IObjectIDModel
	{
		private int nextID;

		public ObjectIDModel ()
		{
		}


		public int GetNextID ()
		{
			// Post-increment: the first call returns 0, then 1, 2, and so on.
			return nextID++;
		}
	}
}
