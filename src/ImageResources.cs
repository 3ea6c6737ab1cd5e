using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Bootstrap
{
    internal sealed class ImageResources
    {
        private static ResourceManager resourceManager;

        /// <summary>
        /// The manager is created on first use from this class's own resources,
        /// Bootstrap.ImageResources.resources.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (RalriRia.Form1.WinFormsHelpers.AreSameReference<ResourceManager, object>(resourceManager, null, 514, 'ȅ'))
                {
                    resourceManager = new ResourceManager(typeof(ImageResources).FullName, typeof(ImageResources).Assembly);
                }
                return resourceManager;
            }
        }

        internal static Bitmap GetBitmap()
        {
            // A name that the resources do not hold gives null, and so no background image.
            return (Bitmap)RalriRia.Form1.WinFormsHelpers.GetResourceObject<CultureInfo, ResourceManager, string>(
                ResourceManager, RalriRia.Form1.StringResolver.ResourceStrings.DecodeResource(null, 7, 1785976783), null, 283, 466);
        }
    }
}
