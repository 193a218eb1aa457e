/*
 * A Fresco drawee view that ReactiveUI can bind an ImageViewModel to. Setting ViewModel or
 * ViewModelCircle stores the model, copies the view's ForceClean flag onto it as CleanOnInvalid,
 * and loads it at once through the LoadImage extension. ViewModelCircle also sets the model's own
 * Transform to Circle. Both properties share one backing field, so either getter returns the model
 * set last, and ForceClean only takes effect if it is set before the model.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Net;
using Android.Util;
using Android.Widget;
using Dradetix.Core.ViewModels;
using Bss.Graphics.Drawables;
using Com.Facebook.Common.Util;
using Dradetix.Droid.Extensions;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.View;
using Com.Facebook.Imagepipeline.Core;
using Java.IO;
using ReactiveUI;

namespace Dradetix.Droid.Views
{
    [Android.Runtime.Register("dradetix.droid.CustomImageView")]
    public class CustomImageView : SimpleDraweeView, IViewFor<ImageViewModel>
    {
        /// <summary>
        /// This constructor serves when the runtime wraps an existing Java instance through its
        /// handle.
        /// </summary>
        public CustomImageView(IntPtr javaRef, Android.Runtime.JniHandleOwnership ownership) : base(javaRef, ownership)
        {
        }

        public CustomImageView(Context context) : base(context)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public CustomImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {

        }

        public bool ForceClean { get; set; }

        private ImageViewModel _viewModel = null;

        public ImageViewModel ViewModel
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                if (value != null)
                {
                    value.CleanOnInvalid = ForceClean;
                }

                this.LoadImage(value);
            }
        }

        public ImageViewModel ViewModelCircle
        {
            get => _viewModel;
            set
            {
                _viewModel = value;
                if (value != null)
                {
                    value.CleanOnInvalid = ForceClean;
                    value.Transform = ImageTransform.Circle;
                }
                this.LoadImage(value);
            }
        }

        object IViewFor.ViewModel
        {
            get => ViewModel;
            // The untyped binding setter passes null for any object that is not an ImageViewModel,
            // and that null then goes through LoadImage's invalid-model path.
            set => ViewModel = value as ImageViewModel;
        }
    }
}
