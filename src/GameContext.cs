/*
 * Sets up the game's dependency injection context. Models are bound to their implementations, and
 * signals are bound as single shared instances. Views are mapped to mediators, and signals are
 * mapped to pooled commands. Most models are singletons, so every command and mediator works on
 * the same state. The inventory slot and task sequence models are created fresh for each
 * injection, so each object gets its own. Start completes the base startup before dispatching
 * StartSignal, so all bindings already exist when anything reacts to it.
 */
using UnityEngine;
using strange.extensions.context.impl;

using gartador.theritual.models;
using gartador.theritual.models.impl;
using gartador.theritual.types;
using gartador.theritual.views;
using gartador.theritual.commands;

namespace gartador.theritual
{
    public class GameContext : MVCSContext
	{
		public GameContext (MonoBehaviour view, bool autoMapping) :
			base (view, autoMapping)
		{
		}

		/// <summary>
		/// Returns the context produced by the base startup, after also announcing that the game
		/// has started.
		/// </summary>
		public override strange.extensions.context.api.IContext Start ()
		{
			var context = base.Start ();
			// StartSignal is fetched from the injector rather than constructed, because it is
			// bound as a singleton. Dispatching this shared instance reaches whatever is listening
			// on it.
			injectionBinder.GetInstance<StartSignal> ().Dispatch ();
			return context;
		}

		/// <summary>
		/// Called by the base context during startup. Every binding used by views and commands must
		/// be declared here.
		/// </summary>
		protected override void mapBindings ()
		{
			// Models
			injectionBinder.Bind<IObjectIDModel>().To<ObjectIDModel>().ToSingleton();
			// This binding has no ToSingleton, so each injection yields a new empty slot.
			// BuildInventoryModelCommand then stores that slot under its own object ID.
			injectionBinder.Bind<IInventorySlotModel>().To<InventorySlotModel>();
			injectionBinder.Bind<IInventorySlotModels>().To<InventorySlotModels>().ToSingleton();
            injectionBinder.Bind<IClosestObjectModel>().To<ClosestObjectModel>().ToSingleton();
			injectionBinder.Bind<IObjectsInProximityModel>().To<ObjectsInProximityModel>().ToSingleton();
			injectionBinder.Bind<IObjectTransformsModel>().To<ObjectTransformModel>().ToSingleton();
			injectionBinder.Bind<IPlayerModel>().To<PlayerModel>().ToSingleton();
			// This binding is not a singleton either. Each BuildTaskSequenceModelCommand receives
			// a fresh sequence model that it keys by object ID.
			injectionBinder.Bind<ITaskSequenceModel>().To<TaskSequenceModel>();
			injectionBinder.Bind<ITaskSequenceModels>().To<TaskSequenceModels>().ToSingleton();
			injectionBinder.Bind<IRitualSequenceModel>().To<RitualSequenceModel>().ToSingleton();
		
			// Signals
			injectionBinder.Bind<StartSignal>().ToSingleton();
			// As singletons, a view that dispatches one of these signals and the mediator or
			// command that listens to it share the same instance.
			injectionBinder.Bind<MoveLeftRightSignal>().ToSingleton();
			injectionBinder.Bind<MoveStopSignal>().ToSingleton();
			injectionBinder.Bind<JumpSignal>().ToSingleton();
			injectionBinder.Bind<ActionInputSignal>().ToSingleton();
			injectionBinder.Bind<ProximityEnterSignal> ().ToSingleton ();
			injectionBinder.Bind<ProximityExitSignal> ().ToSingleton ();
			injectionBinder.Bind<InventoryItemChangedSignal> ().ToSingleton ();
			injectionBinder.Bind<UpdateSignal> ().ToSingleton ();
			injectionBinder.Bind<StartDoorAnimationSignal> ().ToSingleton ();
			injectionBinder.Bind<ClosestObjectChangedSignal> ().ToSingleton ();
			injectionBinder.Bind<PerformActionSignal> ().ToSingleton ();
			injectionBinder.Bind<RitualTaskPartialSuccessSignal> ().ToSingleton();
			injectionBinder.Bind<RitualTaskSuccessSignal> ().ToSingleton ();
			injectionBinder.Bind<RitualTaskFailureSignal> ().ToSingleton ();
			injectionBinder.Bind<GameWinSignal> ().ToSingleton ();
			injectionBinder.Bind<RitualSequencePartialSuccessSignal> ().ToSingleton ();
			injectionBinder.Bind<RitualSequenceFailureSignal> ().ToSingleton ();
			injectionBinder.Bind<RitualSequenceCompleteSignal> ().ToSingleton();

			// Mediators
			mediationBinder.Bind<DoorView>().To<DoorViewMediator>();
			// When a listed view registers with the context, an instance of its mapped mediator is
			// created to connect that view to signals and models.
			mediationBinder.Bind<PlayerCharacterView>().To<PlayerCharacterMediator>();
            mediationBinder.Bind<KeyboardInputView>().To<KeyboardInputMediator>();
            mediationBinder.Bind<ProximityColliderView>().To<ProximityColliderMediator>();
			mediationBinder.Bind<ObjectView> ().To<ObjectMediator> ();
			mediationBinder.Bind<UpdateView>().To<UpdateMediator> ();
			mediationBinder.Bind<ItemSourceView> ().To<ItemSourceMediator> ();
			mediationBinder.Bind<HotbarButtonsView> ().To<HotbarButtonsMediator> ();
			mediationBinder.Bind<RitualTaskView> ().To<RitualTaskMediator> ();
			mediationBinder.Bind<InventorySlotView> ().To<InventorySlotMediator> ();
			mediationBinder.Bind<ItemView> ().To<ItemMediator> ();
			mediationBinder.Bind<WinConditionView> ().To<WinConditionMediatior> ();
			mediationBinder.Bind<RitualSequenceView> ().To<RitualSequenceMediator> ();

			//Commands
			commandBinder.Bind<BuildInventorySlotModelSignal>().To<BuildInventoryModelCommand>().Pooled();
			// Signal arguments are injected into the command's [Inject] properties by type, so the
			// parameter types of each bound signal must differ. Pooled commands are reused between
			// dispatches rather than rebuilt.
			commandBinder.Bind<AddToInventorySignal>().To<AddToInventoryCommand>().Pooled();
			commandBinder.Bind<RemoveFromInventorySignal>().To<RemoveFromInventoryCommand>().Pooled();
			commandBinder.Bind<InitializeObjectSignal>().To<InitializeObjectCommand>().Pooled();
			// Each UpdateSignal dispatch reruns the closest-object search. The closest object
			// therefore tracks the player as often as the update view fires.
			commandBinder.Bind<UpdateSignal>().To<UpdateClosestObjectCommand>().Pooled();
			commandBinder.Bind<ProximityEnterSignal>().To<AddToProximityCommand>().Pooled();
			commandBinder.Bind<ProximityExitSignal>().To<RemoveFromProximityCommand>().Pooled();
			// Raw action input becomes a PerformActionSignal that also carries the closest object
			// and the held item.
			commandBinder.Bind<ActionInputSignal>().To<PerformActionCommand>().Pooled();
			commandBinder.Bind<BuildTaskSequenceSignal>().To<BuildTaskSequenceModelCommand>().Pooled();
			commandBinder.Bind<DestroyObjectSignal>().To<DestroyObjectCommand>().Pooled();
			commandBinder.Bind<EvaluateRitualTaskSignal>().To<EvaluateRitualTaskCommand>().Pooled();
			// A completed object task may advance the ritual, which happens only if that object is
			// the one the ritual expects next.
			commandBinder.Bind<RitualTaskSuccessSignal>().To<IncrementRitualSequenceCommand>().Pooled();
			// Any task failure sends the whole ritual back to its first object.
			commandBinder.Bind<RitualTaskFailureSignal>().To<ResetRitualSequenceCommand>().Pooled();
		}
    }
}
