/*
 * Plays the example scene through scripted input and checks each job by what it leaves behind:
 * animator triggers, sprite flips, positions and velocities, which selectors and screens are
 * active, inventory sprite names, and values read back from the injector. MoveTo, from the base
 * class, places the player at a given x and runs two frames before the checks.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using gartador.theritual.example;
using gartador.theritual.models;
using gartador.theritual.types;
using gartador.theritual.views;

namespace gartador.theritual.tests
{
    /// <summary>
    /// One test a job of the game, played through the example's scene.
    /// </summary>
    public class JobTests : GameTest
    {
        [Fact]
        public void StartGivesTheViewsTheirMediators()
        {
            // Single proves that exactly one keyboard input mediator was attached at start, and
            // the Dance trigger after Q shows that a key press reaches the player's animator.
            Assert.NotNull(Object.FindObjectsOfType<KeyboardInputMediator>().Single());
            scene.Play("press Q");
            Assert.Equal("Dance", scene.PlayerAnimator.lastTrigger);
        }

        [Fact]
        public void WalkMovesAndFlipsThePlayerThenBrakesToAStop()
        {
            // After the "left 10" script the player must be left of -0.1 with the sprite flipped;
            // 30 frames later the trigger is back to Idle and horizontal velocity is exactly 0.
            scene.Play("left 10");
            Assert.True(scene.Player.transform.position.x < -0.1f);
            Assert.True(scene.PlayerSprite.flipX);
            Assert.Equal("Walk", scene.PlayerAnimator.lastTrigger);

            scene.Play("wait 30");
            Assert.Equal("Idle", scene.PlayerAnimator.lastTrigger);
            Assert.Equal(0f, scene.Player.GetComponent<Rigidbody2D>().velocity.x);
        }

        [Fact]
        public void JumpWorksOnlyOnTheGround()
        {
            scene.Play("press Jump");
            scene.Play("wait 5");
            Assert.True(scene.Player.transform.position.y > 0.6f);
            Assert.Equal("Jump", scene.PlayerAnimator.lastTrigger);

            // The trigger is cleared by hand so the second press can show whether Jump fires
            // again; it must not, because the player is still above 0.6 from the first jump.
            scene.PlayerAnimator.lastTrigger = null;
            scene.Play("press Jump");
            Assert.Null(scene.PlayerAnimator.lastTrigger);
        }

        [Fact]
        public void JumpNeedsAColliderOnTheGroundLayer()
        {
            // The mask 1 << 3 selects only layer 3, and with no ground collider found on it the
            // jump is refused and no trigger is set.
            scene.Player.GetComponent<PlayerCharacterView>().GroundLayer = new LayerMask { value = 1 << 3 };
            scene.Play("press Jump");
            Assert.Null(scene.PlayerAnimator.lastTrigger);
        }

        [Fact]
        public void ActionsReachTheClosestObjectWithTheHeldItemAndAnimateThePlayer()
        {
            var performed = new List<(int, PlayerActionTypes, ItemTypes?)>();
            // Each performed action is recorded as its object id, action and held item, or null
            // for no item.
            Get<PerformActionSignal>().AddListener((id, action, item) => performed.Add((id, action, item)));
            MoveTo(5f);

            // At x = 5 the bush is the closest object, so praying reports the bush's id with no
            // item, and the player plays Pray; W then plays Wave.
            scene.Play("click Pray");
            Assert.Equal((scene.Bush.ObjectID, PlayerActionTypes.Pray, (ItemTypes?)null), performed.Single());
            Assert.Equal("Pray", scene.PlayerAnimator.lastTrigger);
            scene.Play("press W");
            Assert.Equal("Wave", scene.PlayerAnimator.lastTrigger);
        }

        [Fact]
        public void TheClosestObjectInProximityShowsItsSelector()
        {
            // At x = 5 only the bush selector shows, at x = 10 only the first altar's, and at x =
            // -10 neither, with the closest id falling to -1.
            var bushSelector = scene.Bush.ObjectParent.Selector;
            var altarSelector = scene.Altars[0].ObjectParent.Selector;

            MoveTo(5f);
            Assert.True(bushSelector.activeSelf);
            Assert.False(altarSelector.activeSelf);

            MoveTo(10f);
            Assert.False(bushSelector.activeSelf);
            Assert.True(altarSelector.activeSelf);

            MoveTo(-10f);
            Assert.False(altarSelector.activeSelf);
            Assert.Equal(-1, Get<IClosestObjectModel>().ClosestObjectID);
        }

        [Fact]
        public void UsingTheBushThrowsABerryUpFromAboveIt()
        {
            // One berry must exist at (5, 2) to three decimals; one frame later it moves mostly
            // upward, vertical speed above 0.4 and horizontal within plus or minus 0.5.
            MoveTo(5f);
            scene.Play("press Use");
            var berry = Object.FindObjectsOfType<ItemView>().Single();
            Assert.Equal(5f, berry.transform.position.x, 3);
            Assert.Equal(2f, berry.transform.position.y, 3);

            scene.Run(1);
            var velocity = berry.GetComponent<Rigidbody2D>().velocity;
            Assert.InRange(velocity.x, -0.5f, 0.5f);
            Assert.True(velocity.y > 0.4f);
        }

        [Fact]
        public void UsingAnItemPutsItInTheInventoryAndRemovingEmptiesIt()
        {
            // After 40 frames a second Use removes every item view, slot -1 holds a Berry and the
            // inventory image shows "berry"; removing from slot -1 shows "empty".
            MoveTo(5f);
            scene.Play("press Use");
            scene.Play("wait 40");
            scene.Play("press Use");
            Assert.Empty(Object.FindObjectsOfType<ItemView>());
            Assert.Equal(ItemTypes.Berry, Get<IInventorySlotModels>().GetInventorySlotModel(-1).Item);
            Assert.Equal("berry", scene.Inventory.sprite.name);

            Get<RemoveFromInventorySignal>().Dispatch(-1);
            Assert.Equal("empty", scene.Inventory.sprite.name);
        }

        [Fact]
        public void AnAltarChecksActionsAgainstItsConditions()
        {
            // On the first altar Q gives a partial success, R a failure, Q again a partial
            // success, and W then a full success.
            var altar = scene.Altars[0].TaskAnimator;
            MoveTo(10f);
            scene.Play("press Q");
            Assert.Equal("PartialSuccess", altar.lastTrigger);
            scene.Play("press R");
            Assert.Equal("Failure", altar.lastTrigger);
            scene.Play("press Q");
            Assert.Equal("PartialSuccess", altar.lastTrigger);
            scene.Play("press W");
            Assert.Equal("Success", altar.lastTrigger);
        }

        [Fact]
        public void FinishingTheAltarsInOrderWinsTheGame()
        {
            // Q then W at x = 10 completes the first altar and makes the second current without
            // winning; R at x = 15 completes the ritual and shows the win screen.
            MoveTo(10f);
            scene.Play("press Q");
            scene.Play("press W");
            Assert.Equal(Scene.SecondAltarID, Get<IRitualSequenceModel>().CurrentObjectID);
            Assert.False(scene.WinScreen.activeSelf);

            MoveTo(15f);
            scene.Play("press R");
            Assert.True(Get<IRitualSequenceModel>().IsComplete);
            Assert.True(scene.WinScreen.activeSelf);
        }

        [Fact]
        public void TheDoorRisesAlongItsCurveAndWinningOpensIt()
        {
            // After Alpha9 the door is near y 3 at 75 frames and near 4.5 after 80 more, to one
            // decimal, with no win; Alpha0 shows the win screen within 10 frames and lifts the
            // door above 4.6.
            var door = scene.Door.transform;
            scene.Play("press Alpha9");
            scene.Run(75);
            Assert.Equal(3f, door.position.y, 1);
            scene.Run(80);
            Assert.Equal(4.5f, door.position.y, 1);
            Assert.False(scene.WinScreen.activeSelf);

            scene.Play("press Alpha0");
            scene.Run(10);
            Assert.True(scene.WinScreen.activeSelf);
            Assert.True(door.position.y > 4.6f);
        }
    }
}
