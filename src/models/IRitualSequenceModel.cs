/*
 * Steps through a list of object IDs, with a current ID, advance, restart and completion.
 */
using System.Collections.Generic;

namespace gartador.theritual.models
{
	public interface IRitualSequenceModel
	{
		void SetSequence (List<int> objectIDs);
		void Increment ();
		void Reset ();
		int CurrentObjectID { get; }
		bool IsComplete { get; }
	}
}
