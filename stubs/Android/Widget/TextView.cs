// Stand-ins of android.widget's TextView, EditText and Button: text, hint and text attributes as set by the app.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        string _text = "";

        public TextView(Context context) : base(context)
        {
        }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (attrs is XmlAttributeSet a)
            {
                _text = Device.ResourceTables.Text(a["text"]) ?? "";
                Hint = Device.ResourceTables.Text(a["hint"]);
                InputType = Device.ResourceTables.InputType(a["inputType"]) ?? InputType;
            }
        }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public string Text
        {
            get => _text;
            set
            {
                var before = _text;
                _text = value ?? "";
                TextChanged?.Invoke(this, new TextChangedEventArgs(_text, 0, before.Length, _text.Length));
                OnTextChanged(new Java.Lang.String(_text), 0, before.Length, _text.Length);
            }
        }

        public string Hint { get; set; }

        public InputTypes InputType { get; set; } = InputTypes.ClassText;

        public ImeAction ImeOptions { get; set; }

        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        public Typeface Typeface { get; set; }

        public float TextSize { get; private set; } = 28;

        public int CurrentTextColor { get; private set; } = Color.Black;

        public ITransformationMethod TransformationMethod { get; set; }

        internal int? Lines { get; private set; }

        internal int? MaxLines { get; private set; }

        internal bool SingleLine { get; private set; }

        internal bool HorizontallyScrolling { get; private set; }

        internal Drawable[] CompoundDrawables { get; private set; } = new Drawable[4];

        public event EventHandler<TextChangedEventArgs> TextChanged;

        protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
        {
        }

        /// <summary>
        /// The buffer type is ignored and only the plain string is kept, so spans on the text are
        /// lost, whereas Android keeps styled text when it is set.
        /// </summary>
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => Text = text?.ToString();

        public void SetTextColor(Color color) => CurrentTextColor = color;

        /// <summary>
        /// Only the list's default color is kept, so state colors such as pressed or disabled are
        /// lost, whereas Android keeps the whole list and picks the color by state.
        /// </summary>
        public void SetTextColor(ColorStateList colors) => CurrentTextColor = colors.DefaultColor;

        public ColorStateList TextColors => ColorStateList.ValueOf(new Color(CurrentTextColor));

        /// <summary>
        /// The unit is ignored and the size is stored as given, whereas Android converts it by the
        /// unit into pixels, which TextSize then returns.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;

        public void SetLines(int lines) => Lines = lines;

        public void SetMaxLines(int maxLines) => MaxLines = maxLines;

        public void SetSingleLine(bool singleLine) => SingleLine = singleLine;

        public void SetHorizontallyScrolling(bool whether) => HorizontallyScrolling = whether;

        public void SetCompoundDrawables(Drawable left, Drawable top, Drawable right, Drawable bottom) =>
            CompoundDrawables = new[] { left, top, right, bottom };

        /// <summary>
        /// Whether the user can type into this view (the device's "type" command).
        /// </summary>
        internal virtual bool IsEditable => false;

        bool IsPassword =>
            TransformationMethod is PasswordTransformationMethod
            || ((InputType & (InputTypes)0xf) == InputTypes.ClassText && (InputType & (InputTypes)0xff0) == InputTypes.TextVariationPassword);

        internal override void Describe(List<string> parts)
        {
            if (_text.Length > 0)
            {
                parts.Add(Device.Screen.Quote(IsPassword ? new string('•', _text.Length) : _text));
            }
            else if (!string.IsNullOrEmpty(Hint))
            {
                parts.Add("hint " + Device.Screen.Quote(Hint));
            }
        }

        public sealed class BufferType : Java.Lang.Object
        {
            BufferType()
            {
            }

            public static BufferType Spannable { get; } = new BufferType();
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) =>
            Focusable = FocusableInTouchMode = true;

        internal override bool IsEditable => true;
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context) => Clickable = true;

        public Button(Context context, IAttributeSet attrs) : this(context, attrs, 0)
        {
        }

        public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) =>
            Clickable = !(attrs is XmlAttributeSet a) || a["clickable"] != "false";

        protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }
}
