/*
 * Spawns a copy of ItemPrefab at an offset from this object and throws it upward at a random
 * angle. A yellow gizmo marks the spawn point in the editor.
 */
using UnityEngine;
using gartador.theritual.types;
using strange.extensions.mediation.impl;

namespace gartador.theritual.views
{
    public class ItemSourceView : ObjectChildView
    {
        public GameObject ItemPrefab;
        public float throwForce = 50f;
        public float throwAngle = 30f;

        public Vector2 SpawnOffset = new Vector2(0.0f, 0.5f);
        public UnityEngine.Random randomizer = new UnityEngine.Random();

        public void SpawnItem()
        {
            var go = Instantiate(ItemPrefab);
            go.transform.position = gameObject.transform.position + (Vector3)SpawnOffset;

            //set random throw angle.
            var rb = go.GetComponent<Rigidbody2D>();
            // Rotates world up about z by a random angle within plus or minus throwAngle degrees.
            // With the default of 30, the throw lands anywhere from 30 degrees left to 30 degrees
            // right of vertical.
            var angle = Quaternion.AngleAxis(Random.Range(-throwAngle, throwAngle), Vector3.forward) * Vector2.up;
            rb.AddForce(angle * throwForce);
        }

		private void OnDrawGizmos()
		{
            Gizmos.color = Color.yellow;
            Gizmos.DrawCube(transform.position + (Vector3)SpawnOffset, new Vector3(0.1f,0.1f,0.1f));
		}
	}
}
