namespace Dradetix.Core.ViewModels
{
    /// <summary>
    /// Type of the source of the images.
    /// </summary>
    public enum StorageType
    {
        /// <summary>
        /// Images from the web.
        /// For Android, they are in the assets folder.
        /// For iOS, they are bundled in the application (bundleresources).
        /// </summary>
        Web,

        /// <summary>
        /// Local embedded Assets for Android.
        /// </summary>
        Assets,

        /// <summary>
        /// Local  embedded Resource for iOS.
        /// </summary>
        Resource,

        /// <summary>
        /// Images stored on the device.
        /// </summary>
        File,

        /// <summary>
        /// Other names of web images, as the view models call them.
        /// </summary>
        OnLine = Web,
        Remote = Web,
        Server = Web,
        Memory = Web,
        None = Web,

        /// <summary>
        /// Other names of local images, as the Android views call them.
        /// </summary>
        Temp = File,
        Resources = Resource,
        DradetixPdf = Resource
    }
}
