/*
 * Gives typed access to bitmaps embedded in this assembly under the base name
 * ChequebookManager.Properties.Resources. Each image property asks the shared ResourceManager for
 * its entry by name and casts the result to Bitmap. The manager itself is built on the first such
 * request.
 */
namespace ChequebookManager.Properties
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A strongly-typed resource class, for looking up the images the forms name. The art is
    /// missing, so every image is a blank placeholder.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources()
        {
        }

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is created lazily, so no lookup happens until an image is first
                // asked for. After that, the cached instance in the static field is reused.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ChequebookManager.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap chqH
        {
            // Every image property follows this pattern. An entry whose stored object is not a
            // Bitmap makes the cast throw InvalidCastException.
            get { return ((Bitmap)(ResourceManager.GetObject("chqH"))); }
        }

        internal static Bitmap chqV
        {
            get { return ((Bitmap)(ResourceManager.GetObject("chqV"))); }
        }

        internal static Bitmap first
        {
            get { return ((Bitmap)(ResourceManager.GetObject("first"))); }
        }

        internal static Bitmap next
        {
            get { return ((Bitmap)(ResourceManager.GetObject("next"))); }
        }

        internal static Bitmap last
        {
            get { return ((Bitmap)(ResourceManager.GetObject("last"))); }
        }

        internal static Bitmap acpayeeonly
        {
            get { return ((Bitmap)(ResourceManager.GetObject("acpayeeonly"))); }
        }

        internal static Bitmap NONNEGOT
        {
            get { return ((Bitmap)(ResourceManager.GetObject("NONNEGOT"))); }
        }

        internal static Bitmap ruler2xH
        {
            get { return ((Bitmap)(ResourceManager.GetObject("ruler2xH"))); }
        }

        internal static Bitmap ruler2xV
        {
            get { return ((Bitmap)(ResourceManager.GetObject("ruler2xV"))); }
        }
    }
}
