#pragma warning disable 1591

namespace GalroNex.Pantheon.Droid {
    
    
    public partial class Resource {
        
        public partial class Attribute {
            
            static Attribute() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public partial class Boolean {
            
            // aapt resource value: 0x7f040000
            public const int abc_action_bar_embed_tabs = 2130968576;
            
            // aapt resource value: 0x7f040001
            public const int abc_config_actionMenuItemAllCaps = 2130968577;
            
            // aapt resource value: 0x7f040002
            public const int config_materialPreferenceIconSpaceReserved = 2130968578;
            
            // aapt resource value: 0x7f040003
            public const int is_tablet = 2130968579;
            
            // aapt resource value: 0x7f040004
            public const int mtrl_btn_textappearance_all_caps = 2130968580;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
    }
}
#pragma warning restore 1591
