// Stand-in of the support library's ContextCompat: drawables of the app's resources by id.
namespace Android.Support.V4.Content
{
    public static class ContextCompat
    {
        public static Android.Graphics.Drawables.Drawable GetDrawable(Android.Content.Context context, int id) =>
            new Android.Graphics.Drawables.ResourceDrawable(Device.ResourceTables.Name("Drawable", id) ?? Device.ResourceTables.Name("Mipmap", id)
                ?? throw new Android.Content.Res.Resources.NotFoundException("Resource ID #0x" + id.ToString("x")));
    }
}
