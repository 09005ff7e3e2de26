namespace NorteNix.Properties {
    /// <summary>
    ///   Třída prostředku implementována silným typem pro vyhledávání lokalizovaných řetězců atd.
    /// </summary>
    // Tato třída byla automaticky generována třídou StronglyTypedResourceBuilder
    // pomocí nástroje, jako je ResGen nebo Visual Studio.
    // Chcete-li přidat nebo odebrat člena, upravte svůj soubor .ResX a potom znovu sestavte projekt.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        /// <summary>
        ///   Vrací ukládanou instanci ResourceManager tuzto třídu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("NorteNix.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        ///   Přepíše aktuální vlastnost CurrentUICulture aktuálního
        ///   vlákna pro všechny prohledávání prostředků lokátory prostředků pomocí této
        ///   třídy prostředku silného typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap obvetor {
            get {
                object obj = ResourceManager.GetObject("obvetor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap AutoProvedeniPrechodu {
            get {
                object obj = ResourceManager.GetObject("AutoProvedeniPrechodu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Horizontalni {
            get {
                object obj = ResourceManager.GetObject("Horizontalni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Hrana {
            get {
                object obj = ResourceManager.GetObject("Hrana", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Init {
            get {
                object obj = ResourceManager.GetObject("Init", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap KontrolovaneProvedeniPrechodu {
            get {
                object obj = ResourceManager.GetObject("KontrolovaneProvedeniPrechodu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LupaMinus {
            get {
                object obj = ResourceManager.GetObject("LupaMinus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap LupaPlus {
            get {
                object obj = ResourceManager.GetObject("LupaPlus", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Misto {
            get {
                object obj = ResourceManager.GetObject("Misto", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Odebrat {
            get {
                object obj = ResourceManager.GetObject("Odebrat", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Prechod {
            get {
                object obj = ResourceManager.GetObject("Prechod", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ProvedSit {
            get {
                object obj = ResourceManager.GetObject("ProvedSit", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SchovatPanel {
            get {
                object obj = ResourceManager.GetObject("SchovatPanel", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap SpustitEvoluci {
            get {
                object obj = ResourceManager.GetObject("SpustitEvoluci", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap stavProstor {
            get {
                object obj = ResourceManager.GetObject("stavProstor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap TPoznamka {
            get {
                object obj = ResourceManager.GetObject("TPoznamka", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Verifikace {
            get {
                object obj = ResourceManager.GetObject("Verifikace", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Vertikalni {
            get {
                object obj = ResourceManager.GetObject("Vertikalni", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap Zpet {
            get {
                object obj = ResourceManager.GetObject("Zpet", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
