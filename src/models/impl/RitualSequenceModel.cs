/*
 * Tracks progress through the ritual as an ordered list of object IDs plus the index of the ID
 * expected next. CurrentObjectID, Increment and IsComplete read the list, so SetSequence must run
 * first. Reset returns to the first ID and keeps the list.
 */
using System.Collections.Generic;
using UnityEngine.Assertions;

namespace gartador.theritual.models.impl
{
	public class RitualSequenceModel : IRitualSequenceModel
	{
		private List<int> objectIDs;
		private int sequencePosition;

		public RitualSequenceModel()
		{
		}

		public void SetSequence (List<int>objectIDs)
		{
			// A second call to SetSequence fails this assertion, so the sequence can be set only
			// once.
			Assert.IsNull (this.objectIDs, "ObjectIDs is not null");
			this.objectIDs = objectIDs;
		}

		public void Increment ()
		{
			Assert.IsTrue (sequencePosition < objectIDs.Count);
			sequencePosition++;
		}

		public void Reset ()
		{
			sequencePosition = 0;
		}

		public int CurrentObjectID { 
			get {
				Assert.IsTrue (sequencePosition < objectIDs.Count);
				return objectIDs [sequencePosition];
			}
		}

		public bool IsComplete { 
			get {
				// This becomes true after the last ID is passed, at which point CurrentObjectID
				// would fail its assertion.
				return sequencePosition == objectIDs.Count;
			}
		}
	}
}
