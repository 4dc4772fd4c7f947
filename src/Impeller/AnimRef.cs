namespace Impeller
{
	/// <summary>
	/// One part of a rig: the part and the index of its parent part in the same array (Nothing for
	/// a root). Parents may come after their children.
	/// </summary>
	public struct AnimRef<T>
	{
		public AnimRef(Maybe<int> layer, T animation)
			: this()
		{
			this.ZIndex = layer;
			this.Animation = animation;
		}

		/// <summary>
		/// The parent part's index; default is Nothing.
		/// </summary>
		public Maybe<int> ZIndex { get; set; }

		public T Animation { get; set; }
	}
}
