/*
 * Assembles the example's objects in code and then drives them. Build resets the engine's shared
 * state and creates each root inactive. It then adds components and fills their fields, and
 * activates the roots only at the end, so Awake and OnEnable see finished fields. Play turns one
 * command into Input changes and a number of frames, and Status reads the player, altars,
 * selectors, inventory sprite, door and win screen back as one line. Build must run before Play or
 * Status, and a second Build drops every object of the first from the frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using gartador.theritual.models;
using gartador.theritual.types;
using gartador.theritual.views;

namespace gartador.theritual.example
{
    /// <summary>
    /// The host's part of what Unity does: builds in code the objects a scene would hold, each inactive
    /// until its fields are set, feeds the input and runs the frames.
    /// </summary>
    public class Scene
    {
        /// <summary>
        /// The ground object goes on this layer and the player's ground mask is built from it, so
        /// changing it keeps both in step.
        /// </summary>
        public const int GroundLayer = 8;
        /// <summary>
        /// Fixed IDs for the two altars; the ritual sequence lists them in this order, and passing
        /// them to MakeObject turns AutoAssignID off for them.
        /// </summary>
        public const int FirstAltarID = 100;
        public const int SecondAltarID = 101;

        public GameObject Player;
        public Animator PlayerAnimator;
        public SpriteRenderer PlayerSprite;
        public ItemSourceView Bush;
        public RitualTaskView[] Altars;
        public DoorView Door;
        public GameObject WinScreen;
        public Image Inventory;
        public HotbarButtonsView Hotbar;

        public static Scene Build()
        {
            // Clears objects, contacts, input and time left from an earlier Build, so time starts
            // again at 0.
            Engine.Reset();
            var scene = new Scene();

            var context = Make("GameContext", Vector3.zero);
            context.AddComponent<GameContextView>();
            // Only the context is activated here, so its behaviours wake before any other
            // object's.
            context.SetActive(true);

            var ground = Make("Ground", new Vector3(0f, -0.5f, 0f));
            ground.layer = GroundLayer;
            Box(ground, 60f, 1f);

            var player = scene.Player = Make("Player", new Vector3(0f, 0.5f, 0f));
            player.AddComponent<Rigidbody2D>();
            Box(player, 1f, 1f);
            var character = player.AddComponent<PlayerCharacterView>();
            // A mask with only bit 8 set, value 256, matching the ground's layer.
            character.GroundLayer = new LayerMask { value = 1 << GroundLayer };
            character.CharacterAnimator = scene.PlayerAnimator = player.AddComponent<Animator>();
            character.CharacterSpriteRenderer = scene.PlayerSprite = player.AddComponent<SpriteRenderer>();
            character.MoveForce = 10f;
            character.StopForce = 20f;
            character.StopVelocityThreshold = 0.5f;
            character.JumpForce = 250f;

            var input = Make("Input", Vector3.zero);
            input.AddComponent<KeyboardInputView>();
            input.AddComponent<UpdateView>();

            // The prefab stands for an asset: it stays inactive, and only its copies play.
            var berry = Make("Berry", Vector3.zero);
            berry.AddComponent<Rigidbody2D>();
            Box(berry, 0.5f, 0.5f);
            berry.AddComponent<ItemView>().ItemType = ItemTypes.Berry;
            // No ID is given, so the berry's view is left to AutoAssignID.
            MakeObject(berry, 2f);

            var bush = Make("Bush", new Vector3(5f, 1.5f, 0f));
            scene.Bush = bush.AddComponent<ItemSourceView>();
            scene.Bush.ItemPrefab = berry;
            MakeObject(bush, 3f);

            scene.Altars = new[]
            {
                MakeAltar("FirstAltar", 10f, FirstAltarID, PlayerActionTypes.Dance, PlayerActionTypes.Wave),
                MakeAltar("SecondAltar", 15f, SecondAltarID, PlayerActionTypes.Pray),
            };

            var sequence = Make("RitualSequence", Vector3.zero);
            sequence.AddComponent<RitualSequenceView>().objectIDSequence = new List<int> { FirstAltarID, SecondAltarID };

            var door = Make("Door", new Vector3(20f, 1.5f, 0f));
            scene.Door = door.AddComponent<DoorView>();
            // In this stub the curve is linear, from 0 at time 0 to 1 at time 1.
            scene.Door.DoorAnimationCurve = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));

            var win = Make("WinCondition", Vector3.zero);
            // The win screen is a root that is left inactive and kept out of the activation list,
            // so Status shows it hidden until something activates it.
            win.AddComponent<WinConditionView>().WinScreen = scene.WinScreen = Make("WinScreen", Vector3.zero);

            var inventory = Make("Inventory", Vector3.zero);
            scene.Inventory = inventory.AddComponent<Image>();
            var slot = inventory.AddComponent<InventorySlotView>();
            slot.inventory = scene.Inventory;
            // The slot starts on the empty sprite, whose name Status prints.
            scene.Inventory.sprite = slot.noItem = new Sprite("empty");
            slot.stick = new Sprite("stick");
            slot.bone = new Sprite("bone");
            slot.flower = new Sprite("flower");
            slot.berry = new Sprite("berry");
            slot.stone = new Sprite("stone");

            var hotbar = Make("Hotbar", Vector3.zero);
            scene.Hotbar = hotbar.AddComponent<HotbarButtonsView>();

            // Activating each root wakes its behaviours and active children at once; Start waits
            // for the first frame. The berry prefab and the win screen are not in this list.
            foreach (var root in new[] { ground, player, input, bush, scene.Altars[0].gameObject,
                scene.Altars[1].gameObject, sequence, door, win, inventory, hotbar })
            {
                root.SetActive(true);
            }
            return scene;
        }

        private static GameObject Make(string name, Vector3 position, Transform parent = null)
        {
            var go = new GameObject(name);
            // Only roots start inactive; children stay active themselves, so they wake along with
            // their root.
            if (parent == null)
            {
                go.SetActive(false);
            }
            // Parent is set before position because the position setter subtracts the parent's
            // position: a selector made for the bush at (5, 1.5) gets world (5, 2.5) and local (0,
            // 1).
            go.transform.parent = parent;
            go.transform.position = position;
            return go;
        }

        private static void Box(GameObject go, float width, float height, bool isTrigger = false)
        {
            var collider = go.AddComponent<Collider2D>();
            collider.size = new Vector2(width, height);
            collider.isTrigger = isTrigger;
        }

        /// <summary>
        /// Gives a game object its ObjectView, the selector shown above it, and its proximity trigger.
        /// </summary>
        private static ObjectView MakeObject(GameObject go, float proximity, int objectID = -1)
        {
            var view = go.AddComponent<ObjectView>();
            view.Selector = Make("Selector", go.transform.position + Vector3.up, go.transform);
            view.ObjectID = objectID;
            view.AutoAssignID = objectID == -1;
            var trigger = Make("Proximity", go.transform.position, go.transform);
            // A square trigger the size of proximity: 3 by 3 for the bush and altars, 2 by 2 for
            // the berry.
            Box(trigger, proximity, proximity, true);
            trigger.AddComponent<ProximityColliderView>();
            return view;
        }

        private static RitualTaskView MakeAltar(string name, float x, int objectID, params PlayerActionTypes[] actions)
        {
            var altar = Make(name, new Vector3(x, 1.5f, 0f));
            MakeObject(altar, 3f, objectID);
            var task = altar.AddComponent<RitualTaskView>();
            task.TaskAnimator = altar.AddComponent<Animator>();
            // One condition per action, in the given order: the first altar needs Dance then Wave,
            // the second needs Pray.
            task.TaskConditions = actions.Select(action => new TaskCondition(action, false, ItemTypes.Stick)).ToList();
            return task;
        }

        public void Run(int frames)
        {
            for (var i = 0; i < frames; i++)
            {
                Engine.Frame();
            }
        }

        /// <summary>
        /// One line of input: "left N" or "right N" holds the Horizontal axis for N frames, "wait N"
        /// runs N frames, "press NAME" presses a button (Jump, Use) or key (Q, W, R, Alpha0, Alpha9) for
        /// one frame, "click NAME" clicks a hotbar button (Pray, Wave, Dance, Action) and runs a frame.
        /// </summary>
        public void Play(string line)
        {
            // Holds the command and, where needed, its count or name; a left, right or wait
            // without a count, or with a count that is not an integer, throws.
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (words[0])
            {
                case "left":
                case "right":
                    Input.SetAxis("Horizontal", words[0] == "left" ? -1f : 1f);
                    Run(int.Parse(words[1]));
                    // Releases the axis after the run: "right 30" holds 1 for 30 frames and then
                    // leaves the player without horizontal input.
                    Input.SetAxis("Horizontal", 0f);
                    break;
                case "wait":
                    Run(int.Parse(words[1]));
                    break;
                case "press":
                    // Key names are tried first, as KeyCode values; any other word is pressed as a
                    // button name.
                    if (Enum.TryParse<KeyCode>(words[1], out var key))
                    {
                        Input.Press(key);
                    }
                    else
                    {
                        Input.Press(words[1]);
                    }
                    // Engine.Frame clears Input at its end, so the press lasts this one frame.
                    Run(1);
                    break;
                case "click":
                    // "click Pray" calls UsePrayDruid on Hotbar; an unknown name finds no public
                    // method, and Invoke on the null result throws.
                    typeof(HotbarButtonsView).GetMethod("Use" + words[1] + "Druid").Invoke(Hotbar, null);
                    Run(1);
                    break;
                default:
                    throw new ArgumentException("Unknown input: " + line);
            }
        }

        /// <summary>
        /// What the screen shows.
        /// </summary>
        public string Status()
        {
            // Only active objects are searched, so the inactive berry prefab is never listed; an
            // ID appears while its selector is active.
            var selected = UnityEngine.Object.FindObjectsOfType<ObjectView>()
                .Where(view => view.Selector.activeSelf).Select(view => view.ObjectID.ToString()).ToArray();
            // Time and the door's height use two decimals; an animator with no trigger yet shows
            // -.
            return "t=" + Time.time.ToString("F2")
                + " | player " + (Vector2)Player.transform.position + (PlayerSprite.flipX ? " facing left " : " facing right ")
                + (PlayerAnimator.lastTrigger ?? "-")
                + " | altars " + string.Join(" ", Altars.Select(a => a.ObjectID + ":" + (a.TaskAnimator.lastTrigger ?? "-")))
                + " | selected " + (selected.Length == 0 ? "none" : string.Join(",", selected))
                + " | inventory " + Inventory.sprite.name
                + " | door " + Door.transform.position.y.ToString("F2")
                + " | win screen " + (WinScreen.activeSelf ? "shown" : "hidden");
        }
    }
}
