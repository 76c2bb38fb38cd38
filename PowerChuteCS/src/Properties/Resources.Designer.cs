namespace PowerChuteCS.Properties {
    /// <summary>
    ///   A strongly-typed resource class for the images of the panels. Resources.resx holds each
    ///   image as the bytes of its PNG file (Resources\*.png), which every resource compiler
    ///   embeds without a serializer; each property makes a new Bitmap from those bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PowerChuteCS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        /// <summary>
        ///   The Bitmap keeps reading its stream, so the MemoryStream is left open for it.
        /// </summary>
        private static global::System.Drawing.Bitmap GetBitmap(string name) {
            byte[] data = (byte[])ResourceManager.GetObject(name, resourceCulture);
            return new global::System.Drawing.Bitmap(new global::System.IO.MemoryStream(data));
        }
        
        internal static global::System.Drawing.Bitmap AC_Utility {
            get {
                return GetBitmap("AC_Utility");
            }
        }
        
        internal static global::System.Drawing.Bitmap background_left {
            get {
                return GetBitmap("background_left");
            }
        }
        
        internal static global::System.Drawing.Bitmap Battery {
            get {
                return GetBitmap("Battery");
            }
        }
        
        internal static global::System.Drawing.Bitmap BatteryReplace {
            get {
                return GetBitmap("BatteryReplace");
            }
        }
        
        internal static global::System.Drawing.Bitmap Blackout {
            get {
                return GetBitmap("Blackout");
            }
        }
        
        internal static global::System.Drawing.Bitmap cfl_yes_tn1 {
            get {
                return GetBitmap("cfl_yes_tn1");
            }
        }
        
        internal static global::System.Drawing.Bitmap Chimny_Small_HighContrast {
            get {
                return GetBitmap("Chimny_Small_HighContrast");
            }
        }
        
        internal static global::System.Drawing.Bitmap CO2Ind_24x24 {
            get {
                return GetBitmap("CO2Ind_24x24");
            }
        }
        
        internal static global::System.Drawing.Bitmap coins_20x20 {
            get {
                return GetBitmap("coins_20x20");
            }
        }
        
        internal static global::System.Drawing.Bitmap dealbox_car_icon_40x40 {
            get {
                return GetBitmap("dealbox_car_icon_40x40");
            }
        }
        
        internal static global::System.Drawing.Bitmap Discharging1 {
            get {
                return GetBitmap("Discharging1");
            }
        }
        
        internal static global::System.Drawing.Bitmap electricityPylon20x20 {
            get {
                return GetBitmap("electricityPylon20x20");
            }
        }
        
        internal static global::System.Drawing.Bitmap electricityPylon_HighContrast1 {
            get {
                return GetBitmap("electricityPylon_HighContrast1");
            }
        }
        
        internal static global::System.Drawing.Bitmap electricityPylon_HighContrast20x20 {
            get {
                return GetBitmap("electricityPylon_HighContrast20x20");
            }
        }
        
        internal static global::System.Drawing.Bitmap Energy5_40x40 {
            get {
                return GetBitmap("Energy5_40x40");
            }
        }
        
        internal static global::System.Drawing.Bitmap Frequency {
            get {
                return GetBitmap("Frequency");
            }
        }
        
        internal static global::System.Drawing.Bitmap Group64x32 {
            get {
                return GetBitmap("Group64x32");
            }
        }
        
        internal static global::System.Drawing.Bitmap Help_15x15 {
            get {
                return GetBitmap("Help_15x15");
            }
        }
        
        internal static global::System.Drawing.Bitmap link_icon {
            get {
                return GetBitmap("link_icon");
            }
        }
        
        internal static global::System.Drawing.Bitmap Pine_24X32Green1 {
            get {
                return GetBitmap("Pine_24X32Green1");
            }
        }
        
        internal static global::System.Drawing.Bitmap power_off {
            get {
                return GetBitmap("power_off");
            }
        }
        
        internal static global::System.Drawing.Bitmap power_on {
            get {
                return GetBitmap("power_on");
            }
        }
        
        internal static global::System.Drawing.Bitmap Self_Test_Result {
            get {
                return GetBitmap("Self_Test_Result");
            }
        }
        
        internal static global::System.Drawing.Bitmap Tree_HighContrast {
            get {
                return GetBitmap("Tree_HighContrast");
            }
        }
        
        internal static global::System.Drawing.Bitmap Voltage {
            get {
                return GetBitmap("Voltage");
            }
        }
    }
}
