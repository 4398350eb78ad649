/*
 * Holds compile-time string constants naming the design assembly, its product, description,
 * resource base name, build configuration and title suffix; the one class has no state or methods,
 * so every value is fixed when the code is built.
 */
using System.Windows.Forms;
using Infragistics.Win.Design;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using System.Reflection;
using Infragistics.Win.UltraWinGrid;
using System.Resources;
using System.Security;


namespace Infragistics.Win.Design
{
    #region AssemblyRef Class

    /// <summary>
    /// Internal, so these constants are visible only inside this assembly; every member is a const
    /// string that the compiler substitutes wherever it is referenced.
    /// </summary>
    internal class AssemblyRef
    {

        // SAMPLE: "Infragistics.Win.Design.strings"
        public const string BaseResourceName =
            "Infragistics.Win.Design.strings";

        #region Assembly location scheme used for build/debug deployment.

        #region Build deployment



        /// <summary>
        /// Because consts are copied into callers at compile time, changing this value takes effect
        /// only after the code that uses it is rebuilt.
        /// </summary>
        internal const string AssemblyName = "Infragistics2.Win.v6.2.Design";

        internal const string AssemblyProduct = "Infragistics2.Win";

        #region AssemblyDescriptionBase

        internal const string AssemblyDescriptionBase = "Infragistics component designer library";

        #endregion //AssemblyDescriptionBase


        #endregion // Build deployment



        #region Configuration

        /// <summary>
        /// Fixed text naming the build configuration; it is not read at run time.
        /// </summary>
        internal const string Configuration = "Release";

        #endregion //Configuration


        #region ProductTitleSuffix

        internal const string ProductTitleSuffix = "";

        #endregion //ProductTitleSuffix

        #endregion // Assembly location scheme used for build/debug deployment.
    }

    #endregion //AssemblyRef
}
