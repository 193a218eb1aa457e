// Stand-in of Fresco's start: the image pipeline configuration the drawee views load with.
using Android.Content;
using Com.Facebook.Imagepipeline.Core;

namespace Com.Facebook.Drawee.Backends.Pipeline
{
    public static class Fresco
    {
        internal static ImagePipelineConfig Config { get; private set; }

        /// <summary>
        /// This stub only keeps the config, unlike Fresco, which also builds its image pipeline and
        /// sets up the drawee views here.
        /// </summary>
        public static void Initialize(Context context, ImagePipelineConfig config) => Config = config;
    }
}

namespace Com.Facebook.Imagepipeline.Core
{
    public class ImagePipelineConfig : Java.Lang.Object
    {
        ImagePipelineConfig(bool downsampleEnabled)
        {
            DownsampleEnabled = downsampleEnabled;
        }

        public bool DownsampleEnabled { get; }

        public static Builder NewBuilder(Context context) => new Builder();

        public class Builder : Java.Lang.Object
        {
            bool _downsampleEnabled;

            public Builder SetDownsampleEnabled(bool downsampleEnabled)
            {
                _downsampleEnabled = downsampleEnabled;
                return this;
            }

            public ImagePipelineConfig Build() => new ImagePipelineConfig(_downsampleEnabled);
        }
    }
}
