using System.CodeDom.Compiler;

namespace HouseProject.Droid
{
    public partial class Resource
    {
        public partial class Style
        {
            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }

        public partial class Xml
        {
            // aapt resource value: 0x7F070000
            public const int file_paths = 2131165184;

            static Xml()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml()
            {
            }
        }
    }
}
