/*
 * Loads an ImageViewModel into a Fresco-based CustomImageView. LoadImage turns the model's Url
 * into an Android URI according to its storage kind: a drawable resource name, a web address or a
 * file path. It applies rounded or circular corners to the view's drawee hierarchy, maps the
 * view's Android scale type to the matching Fresco scale type, and then sets the URI. An invalid
 * model falls back to its error placeholder, which is loaded through the same method, or clears
 * the image when CleanOnInvalid is set.
 */
using System;
using System.Collections.Generic;
using Android.Net;
using Android.Widget;
using Dradetix.Core.Extensions;
using Dradetix.Core.ViewModels;
using Dradetix.Droid.Views;
using Bss.Graphics.Drawables;
using Com.Facebook.Common.Util;
using static Com.Facebook.Drawee.Drawable.ScalingUtils;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.View;
using Java.IO;

namespace Dradetix.Droid.Extensions
{
    public static class ImageViewExtensions
    {
        /// <summary>
        /// Maps each listed Android scale type to the Fresco scale type of the same name; the
        /// result is set as the hierarchy's ActualImageScaleType.
        /// </summary>
        private static IDictionary<ImageView.ScaleType, IScaleType> ScaleMap = new Dictionary<ImageView.ScaleType, IScaleType>{
            { ImageView.ScaleType.Center, ScaleType.Center },
            { ImageView.ScaleType.CenterCrop, ScaleType.CenterCrop },
            { ImageView.ScaleType.CenterInside, ScaleType.CenterInside },
            { ImageView.ScaleType.FitCenter, ScaleType.FitCenter },
            { ImageView.ScaleType.FitStart, ScaleType.FitStart },
            { ImageView.ScaleType.FitEnd, ScaleType.FitEnd },
            { ImageView.ScaleType.FitXy, ScaleType.FitXy }
        };

        public static void LoadImage(this CustomImageView imageView, ImageViewModel imageViewModel)
        {
            if (imageViewModel.IsValid() && imageViewModel.Storage == StorageType.Web)
            {
                Android.Util.Log.Info("ImageView", $"Loading image:{imageViewModel.Url}");
            }
            // A null or invalid model loads nothing of its own. A valid error placeholder is
            // loaded recursively instead; otherwise the image is cleared only when CleanOnInvalid
            // is set, and left as it was if not.
            if (!imageViewModel.IsValid())
            {
                if (imageViewModel != null)
                {
                    if (imageViewModel.ErrorPlaceholder.IsValid())
                    {
                        LoadImage(imageView, imageViewModel.ErrorPlaceholder);
                    }
                    else if (imageViewModel.CleanOnInvalid)
                    {
                        imageView.SetImageResource(0);
                    }
                }
                return;
            }
            Android.Net.Uri uri = null;
            switch (imageViewModel.Storage)
            {
                case StorageType.Resource:
                    // Resource Urls are drawable names resolved to an id in the app package.
                    uri = UriUtil.GetUriForResourceId(GetResourceIdByName(imageViewModel.Url));
                    break;
                case StorageType.Web:
                    uri = UriUtil.ParseUriOrNull(imageViewModel.Url);
                    break;
                case StorageType.File:
                    uri = Android.Net.Uri.FromFile(new File(imageViewModel.Url));
                    break;
            }
            // A null URI, from a storage kind with no case above or a failed parse, leaves the
            // view unchanged.
            if (uri == null)
            {
                return;
            }
            var hierarchy = imageView.Hierarchy as GenericDraweeHierarchy;

            // Only Rounded and Circle set RoundingParams; any other transform leaves whatever
            // rounding the hierarchy already had.
            switch (imageViewModel.Transform)
            {
                case ImageTransform.Rounded:
                    // Rounded applies the model's CornerRadius to all four corners.
                    var roundingParams = RoundingParams.FromCornersRadius(imageViewModel.CornerRadius);
                    hierarchy.RoundingParams = roundingParams;
                    break;

                case ImageTransform.Circle:
                    var circleParams = RoundingParams.FromCornersRadius(5f);
                    // Round-as-circle is switched on over params built with a 5f corner radius.
                    circleParams.SetRoundAsCircle(true);
                    hierarchy.RoundingParams = circleParams;
                    break;
            }

            hierarchy.ActualImageScaleType = ScaleMap[imageView.GetScaleType()];
            imageView.SetImageURI(uri);
        }

        public static void SetRoundBackground(this CustomImageView img, int radius, Android.Graphics.Color color)
        => img.Background = new BorderDrawable
        {
            Radius = (float)radius,
            FillColor = color,
            LineColor = Android.Graphics.Color.Transparent
        };

        /// <summary>
        /// Looks up a drawable by name in the app's package. A null or empty name returns 0 at
        /// once, the same value GetIdentifier gives for an unknown name.
        /// </summary>
        private static int GetResourceIdByName(string name)
        {
            if (String.IsNullOrEmpty(name))
            {
                return 0;
            }
            Android.Content.Context context = Android.App.Application.Context;
            return context.Resources.GetIdentifier(name, "drawable", context.PackageName);
        }
    }
}
