/*
 * Moves and animates the player's 2D rigidbody. Move pushes sideways and cancels any pending stop.
 * Stop sets a flag that FixedUpdate turns into a braking force until speed falls to
 * StopVelocityThreshold, and then the velocity is zeroed. Collision enter and exit with objects on
 * GroundLayer track whether the character may jump.
 */
using gartador.theritual.types;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace gartador.theritual.views
{
    public class PlayerCharacterView : View
    {
        public LayerMask GroundLayer;
        public Animator CharacterAnimator;
        public SpriteRenderer CharacterSpriteRenderer;

        private Rigidbody2D rigidBody;
        /// <summary>
        /// Set by Stop and cleared by Move or when braking finishes, so a new move always
        /// interrupts braking.
        /// </summary>
        private bool stopMoving;
        private bool onGround;

        public float MoveForce = 1f;
        public float StopForce = 1f;
        public float StopVelocityThreshold = 1f;
        public float JumpForce = 1f;


        protected override void Awake()
        {
            rigidBody = GetComponent<Rigidbody2D>();
        }

        private void FixedUpdate()
        {
            if(stopMoving)
            {
                var velocity = rigidBody.velocity;
                // Compares squared values to avoid a square root. With the default threshold of 1,
                // braking goes on while speed exceeds 1.
                if(velocity.sqrMagnitude > StopVelocityThreshold * StopVelocityThreshold)
                {
                    // The brake opposes the whole velocity, vertical part included, and the
                    // zeroing below clears both axes.
                    var force = -1f * StopForce * rigidBody.velocity.normalized;
                    rigidBody.AddForce(force);
                }
                else
                {
                    stopMoving = false;
                    rigidBody.velocity = Vector2.zero;
                }
            }
        }
        

        private void OnCollisionEnter2D(Collision2D collision)
        {
            if(IsGroundCollision(collision))
            {
                onGround = true;
            }
        }

        private void OnCollisionExit2D(Collision2D collision)
        {
            if (IsGroundCollision(collision))
            {
                onGround = false;
            }
        }

        public void Move(float amount)
        {
            stopMoving = false;
            // Force scales with the axis value, so an amount of 0.5 with MoveForce 1 adds a force
            // of 0.5 per call.
            rigidBody.AddForce(Vector2.right * amount * MoveForce);
            CharacterAnimator.SetTrigger("Walk");
            // Negative amounts face the sprite left, and zero or positive amounts face it right.
            CharacterSpriteRenderer.flipX = amount < 0.0f;

        }

        public void Stop()
        {
            stopMoving = true;
            CharacterAnimator.ResetTrigger("Walk");
            CharacterAnimator.SetTrigger("Idle");
        }

        public void Jump()
        {
            // A jump pressed while not touching a ground layer adds no force and plays no
            // animation.
            if(onGround)
            {
                rigidBody.AddForce(Vector2.up * JumpForce);
                CharacterAnimator.SetTrigger("Jump");
            }
        }

        /// <summary>
        /// Maps each action to an animator trigger, with Use playing Chop. Any other action type
        /// sets no trigger.
        /// </summary>
        public void AnimateAction(PlayerActionTypes actionType)
        {
            switch (actionType)
            {
                case PlayerActionTypes.Dance:
                {
                    CharacterAnimator.SetTrigger("Dance");
                    break;
                }
                case PlayerActionTypes.Pray:
                {
                    CharacterAnimator.SetTrigger("Pray");
                    break;
                }
                case PlayerActionTypes.Wave:
                {
                    CharacterAnimator.SetTrigger("Wave");
                    break;
                }
                case PlayerActionTypes.Use:
                {
                    CharacterAnimator.SetTrigger("Chop");
                    break;
                }
            }
        }

        private bool IsGroundCollision(Collision2D collision)
        {
            // Turns the collider's layer index into a bit, so layer 8 becomes 256, and tests it
            // against the mask's bits.
            var object2DLayerValue = 1 << collision.collider.gameObject.layer;
            return (object2DLayerValue & GroundLayer.value) != 0;
        }
    }
}
