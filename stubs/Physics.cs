// Stand-in for the Unity engine's physics (UnityEngine.Rigidbody, Collider, BoxCollider, Collision):
// plain integration with gravity and drag, and axis-aligned boxes, so that a body can run on a floor
// and pass through triggers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode
	{
		Force,
		Impulse
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezePositionX = 2
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	/// <summary>
	/// Its box turns with nothing: the object's rotation is not applied.
	/// </summary>
	public class BoxCollider : Collider
	{
		public Vector3 center;

		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public class Collision
	{
		public Collider collider;
	}

	public class Rigidbody : Component
	{
		static readonly Vector3 Gravity = new Vector3(0f, -9.81f, 0f);

		static readonly HashSet<(Collider, Collider)> Touching = new HashSet<(Collider, Collider)>();

		public Vector3 velocity;

		public float mass = 1f;

		public float drag;

		public RigidbodyConstraints constraints;

		public bool freezeRotation;

		bool sleeping;

		public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
		{
			velocity = velocity + force * ((mode == ForceMode.Impulse ? 1f : Engine.Step) / mass);
			sleeping = false;
		}

		public void AddRelativeForce(Vector3 force, ForceMode mode)
		{
			AddForce(transform.rotation * force, mode);
		}

		public void MovePosition(Vector3 position)
		{
			transform.position = position;
		}

		public void Sleep()
		{
			velocity = new Vector3(0f, 0f, 0f);
			sleeping = true;
		}

		public void WakeUp()
		{
			sleeping = false;
		}

		/// <summary>
		/// One fixed step: moves each awake body, then checks it against every collider in the
		/// scene, pushing it out of solid ones and sending the enter and exit messages to both.
		/// </summary>
		internal static void Simulate()
		{
			foreach (Rigidbody body in Engine.Scene.ToList().Select(go => go.GetComponent<Rigidbody>()).Where(b => b != null))
			{
				if (!body.sleeping)
				{
					body.velocity = (body.velocity + Gravity * Engine.Step) * Math.Max(0f, 1f - body.drag * Engine.Step);
					if (body.constraints == RigidbodyConstraints.FreezePositionX)
					{
						body.velocity.x = 0f;
					}
					body.transform.position = body.transform.position + body.velocity * Engine.Step;
				}
				BoxCollider own = body.GetComponent<BoxCollider>();
				foreach (BoxCollider other in Engine.Scene.ToList().Where(go => go != body.gameObject).SelectMany(go => go.Components.OfType<BoxCollider>()))
				{
					Contact(body, own, other);
				}
			}
		}

		static void Contact(Rigidbody body, BoxCollider own, BoxCollider other)
		{
			Vector3 apart = Center(own) - Center(other);
			Vector3 depth = (own.size + other.size) * 0.5f - new Vector3(Math.Abs(apart.x), Math.Abs(apart.y), Math.Abs(apart.z));
			bool touching = depth.x > 0f && depth.y > 0f && depth.z > 0f;
			bool trigger = own.isTrigger || other.isTrigger;
			if (touching && !trigger)
			{
				Vector3 position = body.transform.position;
				if (depth.y <= depth.x && depth.y <= depth.z)
				{
					position.y += Math.Sign(apart.y) * depth.y;
					body.velocity.y = 0f;
				}
				else if (depth.x <= depth.z)
				{
					position.x += Math.Sign(apart.x) * depth.x;
					body.velocity.x = 0f;
				}
				else
				{
					position.z += Math.Sign(apart.z) * depth.z;
					body.velocity.z = 0f;
				}
				body.transform.position = position;
			}
			if (touching == Touching.Contains((own, other)))
			{
				return;
			}
			if (touching)
			{
				Touching.Add((own, other));
			}
			else
			{
				Touching.Remove((own, other));
			}
			string message = (trigger ? "OnTrigger" : "OnCollision") + (touching ? "Enter" : "Exit");
			Engine.Send(body.gameObject, message, trigger ? other : new Collision { collider = other });
			Engine.Send(other.gameObject, message, trigger ? own : new Collision { collider = own });
		}

		static Vector3 Center(BoxCollider box)
		{
			return box.transform.position + box.center;
		}
	}
}
