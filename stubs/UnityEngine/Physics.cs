// Stand-in for Unity: not Unity. Plain box physics: a character controller that stands on solid
// boxes, trigger messages, and particle systems that live for their duration.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public Vector3 center;
		public bool isTrigger;

		internal virtual Vector3 boxSize { get { return size; } }
		internal Vector3 boxCenter { get { return transform.position + center; } }

		internal bool Overlaps(Collider other)
		{
			Vector3 d = boxCenter - other.boxCenter, s = boxSize + other.boxSize;
			return System.Math.Abs(d.x) * 2 < s.x && System.Math.Abs(d.y) * 2 < s.y && System.Math.Abs(d.z) * 2 < s.z;
		}
	}

	public class CharacterController : Collider
	{
		public float height = 2;
		public bool isGrounded;
		public Vector3 velocity;

		internal override Vector3 boxSize { get { return new Vector3(1, height, 1); } }

		// Moving down, stops on top of a solid box it overlaps across and would sink into.
		public void Move(Vector3 motion)
		{
			Vector3 start = transform.position, end = start + motion;
			isGrounded = false;
			if (motion.y <= 0) {
				float bottomBefore = start.y + center.y - height / 2, bottomAfter = bottomBefore + motion.y;
				foreach (Collider solid in Physics.Colliders()) {
					if (solid.isTrigger || solid is CharacterController)
						continue;
					Vector3 c = solid.boxCenter, s = solid.boxSize;
					float top = c.y + s.y / 2;
					bool across = System.Math.Abs(end.x + center.x - c.x) * 2 < 1 + s.x && System.Math.Abs(end.z + center.z - c.z) * 2 < 1 + s.z;
					if (across && bottomAfter <= top + 1e-4f && bottomBefore >= top - 1e-4f) {
						bottomAfter = top;
						end.y = top - center.y + height / 2;
						isGrounded = true;
					}
				}
			}
			velocity = Time.deltaTime > 0 ? (end - start) * (1 / Time.deltaTime) : Vector3.zero;
			transform.position = end;
		}
	}

	public class ParticleSystem : Component
	{
		public float duration;
		internal float born = Time.time;

		public bool IsAlive() { return Time.time - born < duration; }
	}

	static class Physics
	{
		internal static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		internal static List<Collider> Colliders()
		{
			return Engine.live.SelectMany(g => g.components).OfType<Collider>().ToList();
		}

		// OnTriggerEnter goes to both objects of each pair, one a trigger, that overlap now and did not
		// in the last step.
		internal static void Step()
		{
			List<Collider> colliders = Colliders();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if ((colliders[i].isTrigger || colliders[j].isTrigger) && colliders[i].Overlaps(colliders[j]))
						now.Add((colliders[i], colliders[j]));
			List<(Collider, Collider)> entered = now.Where(pair => !touching.Contains(pair)).ToList();
			touching = now;
			foreach ((Collider a, Collider b) in entered) {
				Send(a, b);
				Send(b, a);
			}
		}

		static void Send(Collider to, Collider other)
		{
			foreach (MonoBehaviour behaviour in to.gameObject.components.OfType<MonoBehaviour>().ToList())
				Engine.Call(behaviour, "OnTriggerEnter", other);
		}
	}
}
