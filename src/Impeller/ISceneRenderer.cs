namespace Impeller
{
	/// <summary>
	/// Receives the quads of a scene from Scene.Draw, in drawing order.
	/// </summary>
	public interface ISceneRenderer
	{
		/// <summary>
		/// The whole texture mapped onto the four corners (logical pixels, y down). The colour
		/// drawn is texel * tint + overlay (overlay's rgb only); z is the depth, more negative nearer.
		/// </summary>
		void DrawQuad(Texture texture, Vector2 topLeft, Vector2 topRight, Vector2 bottomRight, Vector2 bottomLeft, float z, Color4 tint, Color4 overlay);
	}
}
