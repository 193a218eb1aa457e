/*
 * Serializable description of an image to show: its source and storage kind, corner treatment,
 * downsample size and an error placeholder. Setting Url picks Storage: text starting with "http"
 * (ordinal) switches to Web when not already Web, and otherwise an existing local file switches to
 * File. Setting CornerRadius to a non-zero value sets Transform to RoundCorner, while zero leaves
 * it unchanged.
 */
using System;
using System.Runtime.Serialization;
using ReactiveUI;
using Splat;

namespace Dradetix.Core.ViewModels
{
	[DataContract]
	public class ImageViewModel : ReactiveObject
	{
		[IgnoreDataMember]
		private float _cornerRadius;

		[IgnoreDataMember]
		private string _url;

		public ImageViewModel()
		{
		}

		public ImageViewModel(string url)
		{
			Url = url;
		}

		[DataMember]
		public bool CleanOnInvalid { get; set; }

		[DataMember]
		public string Url
		{
			get => _url;
			set
			{
				_url = value;
				if (string.IsNullOrEmpty (_url))
					return;

				// When Storage is already Web, an http Url falls through to the file test.
				if (value.StartsWith ("http", StringComparison.Ordinal))
					if (Storage != StorageType.Web)
					{
						Storage = StorageType.Web;
						return;
					}

				if (System.IO.File.Exists(value) 
				    && Storage != StorageType.File)
				{
					Storage = StorageType.File;
				}
			}
		}

		[DataMember]
		public StorageType Storage { get; set; }

		[DataMember]
		public bool HaveAlpha { get; set; }

		[DataMember]
		public  ImageViewModel ErrorPlaceholder { get; set; }

		[DataMember]
		public float CornerRadius
		{
			get { return _cornerRadius; }

			set
			{
				_cornerRadius = value;

				if (HaveRoundCorners)
					Transform = ImageTransform.RoundCorner;
			}
		}

		[IgnoreDataMember]
		public bool HaveRoundCorners => Math.Abs(CornerRadius) > float.Epsilon;

		[DataMember]
		public ImageTransform Transform { get; set; }

		[DataMember]
		public int DownsampleHeight { get; set; }

		[DataMember]
		public int DownsampleWidth { get; set; }

		/// <summary>
		/// Initializers run in order, so Storage = Resource after Url overrides whatever the Url
		/// setter chose.
		/// </summary>
		public static readonly ImageViewModel DefaultPlaceholder = new ImageViewModel
		{
			Url = "placeholder_70.png",
			Storage = StorageType.Resource,
			DownsampleWidth = 50,
			DownsampleHeight = 50
		};
	}

	public class ImageDetailViewModel
	{
		public string Text { get; set; } 

		public ImageViewModel Image { get; set; }
	}
}
