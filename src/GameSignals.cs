/*
 * Declares the signal types used across the game. Each subclass exists to give a distinct
 * injectable type, and its generic arguments are the payload handed to listeners and bound
 * commands.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using gartador.theritual.types;
using gartador.theritual.models;
using System.Collections.Generic;

namespace gartador.theritual
{
	public class StartSignal : Signal
	{
	}

	public class UpdateSignal : Signal
	{
	}

	public class MoveLeftRightSignal : Signal<float>
	{
	}

	public class MoveStopSignal : Signal
	{
	}

	public class JumpSignal : Signal
	{
	}

	public class ActionInputSignal : Signal<PlayerActionTypes>
	{
	}

	/// <summary>
	/// Carries the closest object ID, or -1 when nothing is near. It also carries the action, and
	/// the held item, which is null when the slot is empty.
	/// </summary>
	public class PerformActionSignal : Signal<int, PlayerActionTypes,ItemTypes?>
	{
	}

	/// <summary>
	/// Carries the ID of the object that entered the player's proximity. AddToProximityCommand
	/// records it.
	/// </summary>
	public class ProximityEnterSignal : Signal<int>
	{
	}

	public class ProximityExitSignal : Signal<int>
	{
	}

	/// <summary>
	/// New object has been added to the scene
	/// </summary>
	public class InitializeObjectSignal : Signal<int, Transform>
	{
	}

	/// <summary>
	/// Signal for deleting an object from the scene 
	/// </summary>
	public class DestroyObjectSignal : Signal<int>
	{
	}

	public class UpdateClosestObjectSignal : Signal
	{
	}

	public class ClosestObjectChangedSignal : Signal
	{
	}

	/// <summary>
	/// Carries the object ID of the inventory slot whose item was set or cleared.
	/// </summary>
	public class InventoryItemChangedSignal : Signal<int>
	{
	}

	public class BuildInventorySlotModelSignal : Signal<int>
	{
	}

	public class AddToInventorySignal : Signal<int, ItemTypes>
	{}

	public class RemoveFromInventorySignal : Signal<int>
	{}

	public class StartDoorAnimationSignal : Signal
	{}

	/// <summary>
	/// Carries an object ID and the ordered conditions that make up its task.
	/// BuildTaskSequenceModelCommand turns them into a stored sequence.
	/// </summary>
	public class BuildTaskSequenceSignal : Signal<int, List<TaskCondition>>
	{}

	public class RitualTaskSuccessSignal : Signal<int>
	{}

	public class RitualTaskFailureSignal : Signal<int>
	{}

	public class RitualTaskPartialSuccessSignal : Signal<int>
	{}

	/// <summary>
	/// Has the same payload shape as PerformActionSignal: object ID, action, and an optional item.
	/// </summary>
	public class EvaluateRitualTaskSignal : Signal<int, PlayerActionTypes,ItemTypes?>
	{}

	public class RitualSequencePartialSuccessSignal : Signal
	{}

	public class RitualSequenceFailureSignal : Signal
	{}

	public class RitualSequenceCompleteSignal : Signal
	{}

	public class GameWinSignal : Signal
	{}

	public class StartGameSignal : Signal
	{}
}
