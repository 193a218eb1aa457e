/*
 * Null-tolerant ImageViewModel helpers: a model is valid only when non-null with a non-empty Url,
 * and setting downsample size on a null model does nothing.
 */
using Dradetix.Core.ViewModels;

namespace Dradetix.Core.Extensions
{
	public static class ImageViewModelExtensions
	{
		public static bool IsValid(this ImageViewModel This)
		{
			return This != null && !string.IsNullOrEmpty(This.Url);
		}

		public static void SetDownsample(this ImageViewModel This, int width, int height)
		{
			if (This == null)
			{
				return;
			}
			This.DownsampleWidth = width;
			This.DownsampleHeight = height;
		}
	}
}
