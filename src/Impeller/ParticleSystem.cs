/*
 * Runs particle bursts frame by frame: AddEmitter queues an emitter, Update ages, moves and
 * expires particles before letting each emitter release what it owes, and GetLayerScenes groups
 * the live particles by layer into scenes. Both lists are shared state across these calls, and an
 * emitter leaves its list once it has released its Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Impeller
{
	/// <summary>
	/// Runs particle bursts: emitters release particles as time passes, and particles move, spin,
	/// slow down and expire per their type.
	/// </summary>
	public sealed class ParticleSystem
	{
		private readonly Random random = new Random();
		private readonly List<ActiveEmitter> emitters = new List<ActiveEmitter>();
		private readonly List<Particle> particles = new List<Particle>();

		public void AddEmitter(ParticleEmitter emitter)
		{
			// An emitter with a Count of zero or less, such as Null, is never queued.
			if (emitter.Count > 0)
				emitters.Add(new ActiveEmitter { Emitter = emitter });
		}

		/// <summary>
		/// Advances every particle by dt seconds, removes the expired ones, then releases what
		/// the emitters owe for the time passed.
		/// </summary>
		public void Update(float dt)
		{
			foreach (var p in particles)
			{
				p.Age += dt;
				p.Position += p.Velocity * dt;
				// Exponential decay keeps the slowdown independent of frame length: AirFriction 2
				// with dt 0.5 multiplies velocity by e^-1, about 0.37, as two steps of 0.25 would.
				p.Velocity = p.Velocity * (float)Math.Exp(-p.Type.AirFriction * dt);
				p.Angle += p.AngularVelocity * dt;
			}
			// Particles spawned below are added after this pass, so they start at age 0.
			particles.RemoveAll(p => p.Age >= p.Type.Lifetime);

			foreach (var active in emitters)
			{
				active.Elapsed += dt;
				// Rate 60 at Elapsed 0.1 makes 6 due, capped by Count; Emitted remembers how many
				// were already released, so only the difference is spawned.
				var due = Math.Min(active.Emitter.Count, (int)(active.Elapsed * active.Emitter.Rate));
				for (; active.Emitted < due; ++active.Emitted)
					particles.Add(Spawn(active.Emitter));
			}
			emitters.RemoveAll(e => e.Emitted >= e.Emitter.Count);
		}

		/// <summary>
		/// One scene per layer sort order holding that layer's live particles.
		/// </summary>
		public IEnumerable<KeyValuePair<int, Scene>> GetLayerScenes()
		{
			return particles
				.GroupBy(p => p.LayerSortOrder)
				.Select(g => new KeyValuePair<int, Scene>(g.Key, Scene.Group(g.Select(p => p.GetScene()).ToList())))
				.ToList();
		}

		private float Spread(float spread)
		{
			// A uniform offset in [-spread/2, spread/2).
			return spread * ((float)random.NextDouble() - 0.5f);
		}

		private Particle Spawn(ParticleEmitter emitter)
		{
			var type = emitter.Type;
			var area = type.PositionSpread;
			var direction = (type.Direction + Spread(type.DirectionSpread)) * Math.PI / 180;
			var speed = type.Speed + Spread(type.SpeedSpread);
			// The start is a random point in PositionSpread, offset by the emitter's position.
			return new Particle
			{
				Type = type,
				LayerSortOrder = emitter.LayerSortOrder,
				Sprite = type.Sprites[random.Next(type.Sprites.Length)],
				Scale = 1 + Spread(type.ScaleSpread),
				Position = emitter.Position + area.Position + new Vector2((float)random.NextDouble() * area.Width, (float)random.NextDouble() * area.Height),
				Velocity = new Vector2((float)Math.Cos(direction), (float)Math.Sin(direction)) * speed,
				AngularVelocity = Spread(type.AngularVelocitySpread),
			};
		}

		private sealed class ActiveEmitter
		{
			public ParticleEmitter Emitter;
			public float Elapsed;
			public int Emitted;
		}

		private sealed class Particle
		{
			public ParticleType Type;
			public int LayerSortOrder;
			public Sprite Sprite;
			public float Scale;
			public Vector2 Position;
			public Vector2 Velocity;
			public float Angle;
			public float AngularVelocity;
			public float Age;

			public Scene GetScene()
			{
				// Centring first makes scale and rotation act about the sprite's middle before it
				// moves to Position.
				return Sprite.Scene.Center()
					.Scale(Scale)
					.Rotate(Angle)
					.Translate(Position);
			}
		}
	}
}
