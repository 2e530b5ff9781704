/*
 * Turns raw action input into a PerformActionSignal. The signal carries the closest object ID, the
 * action type, and the item held in the slot registered under -1.
 */
using UnityEngine;
using gartador.theritual.models;
using gartador.theritual.types;


namespace gartador.theritual.commands
{
	public class PerformActionCommand : strange.extensions.command.impl.Command
	{
		public PerformActionCommand ()
		{
		}

		[Inject]
		public PlayerActionTypes ActionType { get; set; }

		[Inject]
		public IClosestObjectModel closestObjectModel {get; set;}

		[Inject]
		public IInventorySlotModels inventorySlotModels {get; set;}

		[Inject]
		public PerformActionSignal performActionSignal {get; set;}

		public override void Execute ()
		{
			Debug.Log ("Perform Action : " + ActionType);
			// -1 means no object is near, which matches ClosestObjectModel's default.
			int closestObjectId = closestObjectModel.HasClosestObject ? closestObjectModel.ClosestObjectID : -1;
			// A slot must be registered under -1, or GetInventorySlotModel throws. Its Item is
			// null when the slot is empty.
			var itemTypeParam = inventorySlotModels.GetInventorySlotModel (-1).Item;
			performActionSignal.Dispatch (closestObjectId, ActionType, itemTypeParam);
		}

	}
}
