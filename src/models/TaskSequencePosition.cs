/*
 * Defines TaskCondition, one step of an object's task. A step either requires an action type or,
 * when RequiresItem is set, requires a specific item. It also defines a pairing of object ID and
 * sequence position.
 */
using System;
using gartador.theritual.types;

namespace gartador.theritual.models
{
	[System.Serializable]
	public struct TaskCondition
	{
		public PlayerActionTypes ActionType;
		public bool RequiresItem;
		public ItemTypes Item;

		public TaskCondition(PlayerActionTypes actionType, bool requiresItem, ItemTypes item)
		{
			this.ActionType = actionType;
			this.RequiresItem = requiresItem;
			this.Item = item;
		}
	}

	public struct TaskSequencePosition
	{
		public int ObjectID;
		public int CurrentTaskSequencePosition;

		private TaskSequencePosition (int objectID, int taskSequencePosition)
		{
			ObjectID = objectID;
			CurrentTaskSequencePosition = taskSequencePosition;
		}
	}
}
