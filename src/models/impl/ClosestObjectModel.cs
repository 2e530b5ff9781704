namespace gartador.theritual.models.impl
{
    public class ClosestObjectModel : IClosestObjectModel
    {
		public ClosestObjectModel()
		{
		}

		public int ClosestObjectID
		{
			get { return this._closestObjectID; }
			set { _closestObjectID = value; }
		}

		/// <summary>
		/// The field starts at -1, so HasClosestObject is false until a search finds an object.
		/// </summary>
		private int _closestObjectID = -1;

		public bool HasClosestObject {
			get {
				return ClosestObjectID != -1;
			}
		}
    }
}
