// Stand-in of Fresco's drawee view and hierarchy: the image shown, its rounding and its scale type.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.Generic;

namespace Com.Facebook.Drawee.View
{
    public class DraweeView : ImageView
    {
        public DraweeView(Context context) : base(context)
        {
        }

        public DraweeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public DraweeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected DraweeView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public GenericDraweeHierarchy Hierarchy { get; } = new GenericDraweeHierarchy();
    }

    public class SimpleDraweeView : DraweeView
    {
        public SimpleDraweeView(Context context) : base(context)
        {
        }

        public SimpleDraweeView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public SimpleDraweeView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }

        protected SimpleDraweeView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// A res:/// URI shows that drawable; any other URI is shown as loaded from there.
        /// </summary>
        public override void SetImageURI(Android.Net.Uri uri)
        {
            if (uri?.Scheme == "res" && int.TryParse(uri.Path.TrimStart('/'), out var resourceId))
            {
                SetImageResource(resourceId);
                return;
            }
            base.SetImageURI(uri);
        }

        public void SetActualImageResource(int resourceId) => SetImageResource(resourceId);
    }
}

namespace Com.Facebook.Drawee.Generic
{
    public class GenericDraweeHierarchy : Java.Lang.Object
    {
        /// <summary>
        /// This stub only stores the rounding and the scale type, and nothing applies them to what
        /// the view draws, unlike Fresco, where the hierarchy draws the image rounded and scaled by
        /// these values.
        /// </summary>
        public RoundingParams RoundingParams { get; set; }

        public ScalingUtils.IScaleType ActualImageScaleType { get; set; } = ScalingUtils.ScaleType.CenterCrop;
    }

    public class RoundingParams : Java.Lang.Object
    {
        public float CornersRadius { get; private set; }

        public bool RoundAsCircle { get; private set; }

        public static RoundingParams FromCornersRadius(float radius) => new RoundingParams { CornersRadius = radius };

        public RoundingParams SetRoundAsCircle(bool roundAsCircle)
        {
            RoundAsCircle = roundAsCircle;
            return this;
        }
    }
}

namespace Com.Facebook.Drawee.Drawable
{
    public class ScalingUtils : Java.Lang.Object
    {
        public interface IScaleType
        {
        }

        public static class ScaleType
        {
            public static IScaleType Center { get; } = new Named("center");

            public static IScaleType CenterCrop { get; } = new Named("center_crop");

            public static IScaleType CenterInside { get; } = new Named("center_inside");

            public static IScaleType FitCenter { get; } = new Named("fit_center");

            public static IScaleType FitStart { get; } = new Named("fit_start");

            public static IScaleType FitEnd { get; } = new Named("fit_end");

            public static IScaleType FitXy { get; } = new Named("fit_xy");
        }

        sealed class Named : Java.Lang.Object, IScaleType
        {
            readonly string _name;

            internal Named(string name) => _name = name;

            public override string ToString() => _name;
        }
    }
}
