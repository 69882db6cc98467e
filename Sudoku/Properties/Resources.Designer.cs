namespace Sudoku.Properties
{

    /// <summary>
    ///   Egy lokalizált karakterlánc-erőforrásokra hivatkozó kereső osztály.
    /// </summary>
    // Ez az osztály a StronglyTypedResourceBuilder automatikusan létrehozott
    // eszközök használatával jött létre, a Visual Studio 2005 programjával vagy az ResGen eszközzel.
    // A módosításhoz pedig futtassa újra a ResGen alkalmazást egy módosított .Resx fájlból vagy a
    // fordításhoz adja hozzá használandó VS-projekthez.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        /// <summary>
        ///   Visszaadja a buffer által használt ResourceManager-példányt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Sudoku.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Felülírja az aktuális szál CurrentUICulture Thread-tulajdonságát
        ///   az összes erőforrás-kereséshez ezzel a buffer által használt
        ///   erőforrás-típussal.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }
    }
}
