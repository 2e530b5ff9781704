/*
 * Checks the rules under the jobs by dispatching the game's signals straight from the injector
 * instead of through input, and reads the outcome from other signals' listeners, from models and
 * from the scene. The constructor runs one frame before each test.
 */
using System;
using System.Collections.Generic;
using AssertionException = UnityEngine.Assertions.AssertionException;
using Xunit;
using gartador.theritual.example;
using gartador.theritual.models;
using gartador.theritual.types;
using gartador.theritual.views;

namespace gartador.theritual.tests
{
    /// <summary>
    /// The rules that the jobs rest on, driven through the game's signals.
    /// </summary>
    public class RuleTests : GameTest
    {
        public RuleTests()
        {
            scene.Run(1);
        }

        [Fact]
        public void AnItemStepPassesOnlyOnNoActionWithTheMatchingItem()
        {
            var results = new List<string>();
            Get<RitualTaskPartialSuccessSignal>().AddListener(id => results.Add("partial " + id));
            Get<RitualTaskFailureSignal>().AddListener(id => results.Add("failure " + id));
            // Task 7 has two steps. Use with a Berry fails because the first step wants no action,
            // None with a Rock fails on the item, and only None with a Berry passes the first
            // step, so the results come in the order failure, failure, partial.
            Get<BuildTaskSequenceSignal>().Dispatch(7, new List<TaskCondition>
            {
                new TaskCondition(PlayerActionTypes.None, true, ItemTypes.Berry),
                new TaskCondition(PlayerActionTypes.Dance, false, ItemTypes.Stick),
            });

            var evaluate = Get<EvaluateRitualTaskSignal>();
            evaluate.Dispatch(7, PlayerActionTypes.Use, ItemTypes.Berry);
            evaluate.Dispatch(7, PlayerActionTypes.None, ItemTypes.Rock);
            evaluate.Dispatch(7, PlayerActionTypes.None, ItemTypes.Berry);
            Assert.Equal(new[] { "failure 7", "failure 7", "partial 7" }, results);
        }

        [Fact]
        public void TheRitualResetsOnAWrongAltarOrAFailedTask()
        {
            var ritual = Get<IRitualSequenceModel>();
            var failures = 0;
            Get<RitualSequenceFailureSignal>().AddListener(() => failures++);
            var success = Get<RitualTaskSuccessSignal>();

            // Success on the first altar makes the second current; the first altar's success again
            // while the second is current resets to the first and counts one sequence failure.
            success.Dispatch(Scene.FirstAltarID);
            Assert.Equal(Scene.SecondAltarID, ritual.CurrentObjectID);
            success.Dispatch(Scene.FirstAltarID);
            Assert.Equal(Scene.FirstAltarID, ritual.CurrentObjectID);
            Assert.Equal(1, failures);

            // After advancing once more, a task failure on the second altar also resets to the
            // first altar, giving two sequence failures.
            success.Dispatch(Scene.FirstAltarID);
            Get<RitualTaskFailureSignal>().Dispatch(Scene.SecondAltarID);
            Assert.Equal(Scene.FirstAltarID, ritual.CurrentObjectID);
            Assert.Equal(2, failures);
        }

        [Fact]
        public void TheNearestObjectInProximityIsClosestAndChangesAreSignalledOnce()
        {
            var closest = Get<IClosestObjectModel>();
            var changes = 0;
            Get<ClosestObjectChangedSignal>().AddListener(() => changes++);
            var enter = Get<ProximityEnterSignal>();
            // Three objects enter in the order first altar, bush, second altar, yet after two
            // frames the bush is closest and the change signal has fired only once.
            enter.Dispatch(Scene.FirstAltarID);
            enter.Dispatch(scene.Bush.ObjectID);
            enter.Dispatch(Scene.SecondAltarID);

            scene.Run(2);
            Assert.Equal(scene.Bush.ObjectID, closest.ClosestObjectID);
            Assert.Equal(1, changes);

            // Once the bush exits, the first altar becomes closest and the change signal fires a
            // second time.
            Get<ProximityExitSignal>().Dispatch(scene.Bush.ObjectID);
            scene.Run(1);
            Assert.Equal(Scene.FirstAltarID, closest.ClosestObjectID);
            Assert.Equal(2, changes);
        }

        [Fact]
        public void AnUnbuiltSlotThrowsAndANewItemReplacesTheHeldOne()
        {
            // Slot 5 was never built, so adding to it throws ArgumentException; slot -1 keeps only
            // the newest item, Rock over Berry, shown with the "stone" sprite.
            Assert.Throws<ArgumentException>(() => Get<AddToInventorySignal>().Dispatch(5, ItemTypes.Rock));

            Get<AddToInventorySignal>().Dispatch(-1, ItemTypes.Berry);
            Get<AddToInventorySignal>().Dispatch(-1, ItemTypes.Rock);
            Assert.Equal(ItemTypes.Rock, Get<IInventorySlotModels>().GetInventorySlotModel(-1).Item);
            Assert.Equal("stone", scene.Inventory.sprite.name);
        }

        [Fact]
        public void ADestroyedObjectLeavesTheTransformsAndTheProximity()
        {
            var bush = scene.Bush.ObjectID;
            // After the bush enters proximity and is destroyed, asking for its transform fails an
            // assertion, no object remains in proximity, and no item source view is left.
            Get<ProximityEnterSignal>().Dispatch(bush);
            Get<DestroyObjectSignal>().Dispatch(bush);

            Assert.Throws<AssertionException>(() => Get<IObjectTransformsModel>().GetObjectTransform(bush));
            var inProximity = new List<int>();
            Get<IObjectsInProximityModel>().CallbackOnObjectsInProximity(inProximity.Add);
            Assert.Empty(inProximity);
            Assert.Empty(UnityEngine.Object.FindObjectsOfType<ItemSourceView>());
        }
    }
}
