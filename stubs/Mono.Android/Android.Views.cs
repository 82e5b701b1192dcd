// Stand-in for Android.Views and Android.Widget: a tree of views with the properties and events
// that the app uses, built from Resources/layout/*.xml. There is no layout pass and nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Cancel = 3,
    }

    public sealed class MotionEvent
    {
        /// <summary>
        /// Android has no public constructor like this; its events come from MotionEvent.Obtain.
        /// </summary>
        public MotionEvent(MotionEventActions action) => Action = action;

        public MotionEventActions Action { get; }
    }

    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public int Id { get; set; }

        public ViewStates Visibility { get; set; }

        public float Alpha { get; set; } = 1;

        public float X { get; private set; }

        /// <summary>
        /// Y here is only what SetY stored, so TranslationY never moves it, unlike Android, where Y
        /// is the top plus TranslationY.
        /// </summary>
        public float Y { get; private set; }

        public float TranslationY { get; set; }

        public float Rotation { get; set; }

        public float ScaleX { get; set; } = 1;

        public float ScaleY { get; set; } = 1;

        /// <summary>
        /// Always 0: there is no layout pass.
        /// </summary>
        public int Height => 0;

        public string TransitionName { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public Color? BackgroundColor { get; private set; }

        public int BackgroundResource { get; private set; }

        public event EventHandler Click;

        public event EventHandler<TouchEventArgs> Touch;

        public void SetX(float x) => X = x;

        public void SetY(float y) => Y = y;

        public void SetBackgroundColor(Color color) => (BackgroundColor, BackgroundResource) = (color, 0);

        public void SetBackgroundResource(int resid) => (BackgroundColor, BackgroundResource) = (null, resid);

        public bool PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }

        public bool DispatchTouchEvent(MotionEvent e)
        {
            // Only this view's own handler runs, whatever its visibility, and Handled is ignored.
            // Android routes the event down to children and returns the handler's Handled.
            Touch?.Invoke(this, new TouchEventArgs(true, e));
            return Touch != null;
        }

        public T FindViewById<T>(int id) where T : View => (T)Find(id);

        internal virtual View Find(int id) => Id == id ? this : null;

        public class TouchEventArgs : EventArgs
        {
            public TouchEventArgs(bool handled, MotionEvent e) => (Handled, Event) = (handled, e);

            public bool Handled { get; set; }

            public MotionEvent Event { get; }
        }
    }

    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => children[index];

        public void AddView(View child) => children.Add(child);

        public void RemoveAllViews() => children.Clear();

        internal override View Find(int id) => base.Find(id) ?? children.Select(child => child.Find(id)).FirstOrDefault(found => found != null);

        public class LayoutParams
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) => (Width, Height) = (width, height);

            public int Width { get; set; }

            public int Height { get; set; }
        }
    }

    /// <summary>
    /// Reads Resources/layout/NAME.xml beside the program, NAME being the layout's constant in the
    /// app's Resource class.
    /// </summary>
    public sealed class LayoutInflater
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        readonly Context context;
        readonly Assembly app;

        LayoutInflater(Context context) => (this.context, app) = (context, context.GetType().Assembly);

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            string name = ResourceIds.Name(app, resource) ?? throw new ArgumentException($"No layout resource {resource}");
            View view = Build(XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Resources", "layout", name + ".xml")).Root);
            if (root != null && attachToRoot)
                root.AddView(view);
            return view;
        }

        View Build(XElement element)
        {
            // Only these five tags and the id, text, visibility and src attributes are read;
            // Android inflates any view class and every attribute.
            View view = element.Name.LocalName switch
            {
                "RelativeLayout" => new RelativeLayout(context),
                "LinearLayout" => new LinearLayout(context),
                "TextView" => new TextView(context),
                "EditText" => new EditText(context),
                "ImageView" => new ImageView(context),
                string other => throw new InvalidOperationException($"Error inflating class {other}"),
            };
            // Every view gets the same width and height, whatever layout_width and layout_height
            // the XML gives, unlike Android, which reads them.
            view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
            if (element.Attribute(android + "id") is XAttribute id)
                view.Id = ResourceIds.Value(app, "Id", id.Value.Split('/')[1]);
            if (element.Attribute(android + "text") is XAttribute text)
                ((TextView)view).Text = text.Value;
            if (element.Attribute(android + "visibility") is XAttribute visibility)
                view.Visibility = Enum.Parse<ViewStates>(visibility.Value, true);
            if (element.Attribute(android + "src") is XAttribute src)
                ((ImageView)view).SetImageResource(ResourceIds.Value(app, "Drawable", src.Value.Split('/')[1]));
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).AddView(Build(child));
            return view;
        }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context)
        {
        }
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }
    }

    public class TextView : View
    {
        public TextView(Context context) : base(context)
        {
        }

        public string Text { get; set; } = "";
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context)
        {
        }

        public int ImageResource { get; private set; }

        public void SetImageResource(int resId) => ImageResource = resId;
    }
}
