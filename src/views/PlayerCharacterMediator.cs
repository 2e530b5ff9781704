/*
 * Binds the player character view to the input signals. Move, stop and jump pass straight to the
 * view, and every PerformActionSignal plays the matching animation whatever object it targets.
 * When enabled, it publishes the player's transform to the player model and requests inventory -1.
 */
using gartador.theritual.models;
using gartador.theritual.types;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace gartador.theritual.views
{
    public class PlayerCharacterMediator : Mediator
    {
        [Inject]
        public PlayerCharacterView View { get; set; }

        [Inject]
        public MoveLeftRightSignal moveSignal { get; set; }

        [Inject]
        public MoveStopSignal moveStopSignal { get; set; }

        [Inject]
        public JumpSignal jumpSignal { get; set; }

        [Inject]
        public IPlayerModel playerModel { get; set; }

        [Inject]
        public BuildInventorySlotModelSignal buildInventorySignal { get; set; }

        [Inject]
        public PerformActionSignal performActionSignal { get; set; }

        public override void OnEnabled()
        {
            // Publishing the transform here lets other code read the player's position through
            // IPlayerModel.
            playerModel.PlayerTransform = gameObject.transform;

            //Build inventory with default id
            buildInventorySignal.Dispatch(-1);
        }

        public override void OnRegister()
        {
            moveSignal.AddListener(moveSignalHandler);
            moveStopSignal.AddListener(moveStopSignalHandler);
            jumpSignal.AddListener(jumpSignalHandler);

            performActionSignal.AddListener(performActionHandler);
        }

        public override void OnRemove()
        {
            moveSignal.RemoveListener(moveSignalHandler);
            moveStopSignal.RemoveListener(moveStopSignalHandler);
            jumpSignal.RemoveListener(jumpSignalHandler);

            performActionSignal.RemoveListener(performActionHandler);
        }

        private void moveSignalHandler(float amount)
        {
            View.Move(amount);
        }

        private void moveStopSignalHandler()
        {
            View.Stop();
        }

        private void jumpSignalHandler()
        {
            View.Jump();
        }

        /// <summary>
        /// ObjectID and itemType are ignored: the character animates for any performed action,
        /// while the item and altar mediators filter by ID.
        /// </summary>
        private void performActionHandler(int ObjectID, PlayerActionTypes actionType, ItemTypes? itemType)
        {
            View.AnimateAction(actionType);
        }
    }
}
