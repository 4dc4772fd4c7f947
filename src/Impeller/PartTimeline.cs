using System.Globalization;

namespace Impeller
{
	/// <summary>
	/// The parsed Timeline string of a rig part, evaluated into a PartPose at a time.
	/// </summary>
	/// <remarks>
	/// The string is <c>track ('#' track)*</c>; a track is <c>Name;C;value</c> (constant) or
	/// <c>Name;T;time:Interp:value(;time:Interp:value)*</c> (timed). Tracks: Image (<c>n</c>),
	/// Position (<c>x,y,z</c>, keys may add <c>:a:b</c>), Rotation (<c>rx,ry,rz</c> radians),
	/// Scale (<c>sx,sy</c>) and Opacity (<c>a</c>). A missing track gives image 1, position 0,
	/// rotation 0, scale 1 and opacity 1. Only x, y and rz are used: draw order is the rig's array
	/// order, and rx, z and the Position extras are not drawn.
	/// </remarks>
	public sealed class PartTimeline
	{
		/// <summary>
		/// Keys sorted by time. Each key's interpolation describes the segment leaving it; null
		/// is Stepped.
		/// </summary>
		private sealed class Track
		{
			public readonly float[] Times;
			public readonly InterpFunc[] Interps;
			public readonly float[][] Values;

			public Track(float[] times, InterpFunc[] interps, float[][] values)
			{
				this.Times = times;
				this.Interps = interps;
				this.Values = values;
			}

			/// <summary>
			/// Holds the first value before the first key and the last after the last key. Of
			/// keys sharing a time, the last one counts from that time on.
			/// </summary>
			public float[] GetAt(float time, bool stepped)
			{
				var before = -1;
				while(before + 1 < Times.Length && Times[before + 1] <= time)
					++before;

				if(before < 0)
					return Values[0];
				if(before == Times.Length - 1 || stepped || Interps[before] == null)
					return Values[before];

				var amount = Interps[before]((time - Times[before]) / (Times[before + 1] - Times[before]));
				var from = Values[before];
				var to = Values[before + 1];
				var result = new float[from.Length];
				for(int i = 0; i < result.Length; ++i)
					result[i] = from[i] + (to[i] - from[i]) * amount;
				return result;
			}
		}

		private Track image, position, rotation, scale, opacity;

		private PartTimeline()
		{
		}

		public static PartTimeline Parse(string text)
		{
			var timeline = new PartTimeline();
			if(string.IsNullOrEmpty(text))
				return timeline;

			foreach(var trackText in text.Split('#'))
			{
				var fields = trackText.Split(';');
				var track = ParseTrack(fields);
				switch(fields[0])
				{
					case "Image": timeline.image = track; break;
					case "Position": timeline.position = track; break;
					case "Rotation": timeline.rotation = track; break;
					case "Scale": timeline.scale = track; break;
					case "Opacity": timeline.opacity = track; break;
					default: throw new AnimationException("Unknown timeline track: " + fields[0]);
				}
			}
			return timeline;
		}

		private static Track ParseTrack(string[] fields)
		{
			if(fields[1] == "C")
				return new Track(new[] { 0f }, new InterpFunc[] { null }, new[] { ParseValue(fields[2]) });
			if(fields[1] != "T")
				throw new AnimationException("Unknown timeline mode: " + fields[1]);

			var count = fields.Length - 2;
			var times = new float[count];
			var interps = new InterpFunc[count];
			var values = new float[count][];
			for(int i = 0; i < count; ++i)
			{
				var key = fields[i + 2].Split(':');
				times[i] = ParseNumber(key[0]);
				interps[i] = ParseInterp(key[1]);
				values[i] = ParseValue(key[2]);
			}
			return new Track(times, interps, values);
		}

		private static InterpFunc ParseInterp(string name)
		{
			switch(name)
			{
				case "Linear": return InterpFuncs.Linear;
				case "Stepped": return null;
				case "EaseIn": return InterpFuncs.EaseIn;
				case "EaseOut": return InterpFuncs.EaseOut;
				case "EaseInOut": return InterpFuncs.EaseInOut;
				default: throw new AnimationException("Unknown timeline interpolation: " + name);
			}
		}

		private static float[] ParseValue(string text)
		{
			var parts = text.Split(',');
			var values = new float[parts.Length];
			for(int i = 0; i < parts.Length; ++i)
				values[i] = ParseNumber(parts[i]);
			return values;
		}

		private static float ParseNumber(string text)
		{
			return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
		}

		public PartPose GetPoseAt(float time)
		{
			// An image index is never blended: it changes at its key whatever the interpolation.
			var imageValue = image != null ? image.GetAt(time, true) : null;
			var positionValue = position != null ? position.GetAt(time, false) : null;
			var rotationValue = rotation != null ? rotation.GetAt(time, false) : null;
			var scaleValue = scale != null ? scale.GetAt(time, false) : null;
			var opacityValue = opacity != null ? opacity.GetAt(time, false) : null;

			return new PartPose(
				imageValue != null ? (int)System.Math.Round(imageValue[0]) : 1,
				positionValue != null ? new Vector2(positionValue[0], positionValue[1]) : Vector2.Zero,
				rotationValue != null ? rotationValue[2] : 0,
				scaleValue != null ? new Vector2(scaleValue[0], scaleValue[1]) : new Vector2(1, 1),
				opacityValue != null ? opacityValue[0] : 1);
		}
	}
}
