/*
 * Image button for the home screen with a rounded, filled and optionally bordered background and a
 * press animation. A press shrinks and fades the view, and a release restores it. Only a release
 * passes this view as the animation's end action, and Run then pushes a value to WhenClick. A
 * cancelled touch restores the look without emitting, so WhenClick subscribers hear only completed
 * taps.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Util;
using Android.Views;
using Bss.Graphics.Drawables;
using Com.Facebook.Drawee.Drawable;
using Com.Facebook.Drawee.Generic;
using Com.Facebook.Drawee.View;
using HouseProject.Core;
using Dradetix.Droid.Views;
using Splat;
using System;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;

namespace HouseProject.Droid.Views
{
    /// <summary>
    /// Boton dinámico del Home de la Aplicación.
    /// </summary>
    public class HomeButtonView : CustomImageView, Java.Lang.IRunnable
    {
        private BorderDrawable _drawable;
        private Color _textColor;
        private bool _haveBorder;
        /// <summary>
        /// Source of WhenClick; fed only by Run.
        /// </summary>
        private readonly Subject<Unit> _subjectTouch = new Subject<Unit>();

        public HomeButtonView(Context context) : base(context)
        {
            Initialize();
        }

        public HomeButtonView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public HomeButtonView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }


        public IObservable<Unit> WhenClick => _subjectTouch.AsObservable();

        public Color DrawableBackgroundColor
        {
            get => _drawable.FillColor;
            set => _drawable.FillColor = value;
        }

        public bool HaveBorder
        {
            get => _haveBorder;

            set
            {
                _haveBorder = value;
                // Turning the border off makes the line transparent rather than removing it, so
                // the line width set in Initialize stays in place.
                _drawable.LineColor = value ? Colors.Dark.ToNative() : Color.Transparent;
            }
        }

        public void Run()
        {
            _subjectTouch.OnNext(Unit.Default);
        }

        public void SetIconResource(int iconId)
        {
            SetActualImageResource(iconId);
        }

        public void SetData(int iconId, string title)
        {
            SetIconResource(iconId);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            // Se cancelo la animación
            if (e.ActionMasked == MotionEventActions.Cancel)
                Animate().ScaleX(1.0f).ScaleY(1f).Alpha(1).SetDuration(100).Start();

            // Se oprime
            if (e.ActionMasked == MotionEventActions.Down)
            {
                // Returning true claims the gesture, so the matching Up or Cancel is delivered
                // here.
                Animate().ScaleX(0.9f).ScaleY(0.9f).Alpha(0.85f).SetDuration(200).Start();
                return true;
            }

            // Se levanta
            if (e.ActionMasked == MotionEventActions.Up)
                Animate().ScaleX(1.0f).ScaleY(1f).Alpha(1).SetDuration(100).WithEndAction(this).Start();

            // Cancel and Up fall through to the base handler after starting their animations.
            return base.OnTouchEvent(e);
        }

        private void Initialize()
        {
            // In the layout editor preview the setup is skipped, so no background drawable is
            // created there.
            if (IsInEditMode) return;

            int padding = 10.DpToPixel();
            SetPadding(padding, padding, padding, padding);

            // The same 10 dp value serves as both padding and corner radius.
            _drawable = new BorderDrawable
            {
                Radius = padding,
                LineWidth = 1.DpToPixel(),
                LineColor = Colors.Dark.ToNative(),
                FillColor = Color.ParseColor("#f6a201")
            };

            Background = _drawable;

            // When the hierarchy is the generic one, the icon is fitted inside the padded area
            // without cropping.
            if (Hierarchy is GenericDraweeHierarchy hierarchy)
                hierarchy.ActualImageScaleType = ScalingUtils.ScaleType.FitCenter;
        }
    }
}
