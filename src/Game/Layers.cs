/*
 * Layer packs a PuzzleLayer group and a grid square into one int, SortOrder, so items can be
 * ordered with a single integer compare. PuzzleLayerItem pairs that packed layer with an item, and
 * PuzzleLayerItem.Compare sorts items by it.
 */
using System;
using Impeller;

namespace Game
{
	public struct Layer
	{
		public int SortOrder;

		public Layer(PuzzleLayer layer, Index2 square)
		{
			this.SortOrder = (int)layer;
			// Square's setter reads Group, so SortOrder must already hold the layer. For example,
			// layer 3 at square (2,5) packs to 3 | 2<<8 | 5<<16 = 328195, and each coordinate is
			// masked to 0–255.
			this.Square = square;
		}

		public Layer(PuzzleLayer layer)
		{
			this.SortOrder = (int)layer;
		}

		public Layer(int sortOrder)
		{
			this.SortOrder = sortOrder;
		}

		public PuzzleLayer Group
		{
			get
			{
				// Bits 8–23 hold the square, and every other bit is read as the group.
				return (PuzzleLayer)(this.SortOrder & ~0x00ffff00);
			}
			private set
			{
				this.SortOrder = (this.SortOrder & 0x00ffff00) | (int)value;
			}
		}

		public Index2 Square
		{
			get
			{
				return new Index2((SortOrder & 0x0000ff00) >> 8, (SortOrder & 0x00ff0000) >> 16);
			}
			private set
			{
				this.SortOrder = (int)this.Group | ((0xff & value.I) << 8) | ((0xff & value.J) << 16);
			}
		}
	}

	/// <summary>
	/// This struct associates an object (typically a sprite) with its layer.
	/// </summary>
	public struct PuzzleLayerItem<T>
	{
		public readonly Layer Layer;
		public readonly T Item;

		public PuzzleLayerItem(PuzzleLayer layer, T item, Index2 square)
		{
			this.Layer = new Layer(layer, square);
			this.Item = item;
		}

		public PuzzleLayerItem(Layer puzzLayer, T item)
		{
			this.Layer = puzzLayer;
			this.Item = item;
		}

		public PuzzleLayerItem<T> WithItem(T item)
		{
			return new PuzzleLayerItem<T>(this.Layer, item);
		}
	}

	public struct PuzzleLayerItem
	{
		public static PuzzleLayerItem<T> Make<T>(PuzzleLayer layer, T item, Index2 square)
		{
			return new PuzzleLayerItem<T>(layer, item, square);
		}

		public static PuzzleLayerItem<T> Make<T>(Layer layer, T item)
		{
			return new PuzzleLayerItem<T>(layer, item);
		}

		public static int Compare<T>(PuzzleLayerItem<T> left, PuzzleLayerItem<T> right)
		{
			return left.Layer.SortOrder.CompareTo(right.Layer.SortOrder);
		}
	}
}
